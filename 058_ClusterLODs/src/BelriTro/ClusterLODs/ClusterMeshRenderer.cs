using System.Collections.Generic;
using BelriTro.ClusterLODs;
using UnityEngine;

namespace BelriTro.ClusterLODs
{
    /// <summary>
    /// Renders one ClusterGroup2 through its mesh filters and reports its per-level clusters
    /// through LodUnit.
    /// </summary>
    public class ClusterMeshRenderer : MonoBehaviour, LodUnit
    {
        public List<MeshFilter> MeshFilters { get; private set; }

        public ClusterGroup2 Data { get; private set; }

        public LodCell Layer { get; private set; }

        public bool IsVisible
        {
            get
            {
                return false;
            }
        }

        public int LodCount
        {
            get
            {
                return 0;
            }
        }

        public IEnumerable<IClusterItem> LodLevels
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Takes an existing renderer as well as a mesh filter, which suggests an existing instance
        /// can be reused instead of a new one being added.
        /// </summary>
        public static ClusterMeshRenderer Create(ClusterGroup2 source, ClusterMeshRenderer existingRenderer, MeshFilter meshFilter, LodConfig config, LodCell layer)
        {
            return null;
        }

        public void Init(ClusterGroup2 source, MeshFilter meshFilter)
        {
        }

        public void GenerateLOD()
        {
        }

        /// <summary>
        /// The position is the viewer point in world space, and the distance to it is checked
        /// against each item's MinDistance and MaxDistance range.
        /// </summary>
        public void UpdateClusterDistances(Vector3 position)
        {
        }

        /// <summary>
        /// Returns a bool so callers can tell whether this pass changed anything.
        /// </summary>
        public bool UpdateVisibility()
        {
            return false;
        }

        public IEnumerable<Renderer> GetOutlineRenderers()
        {
            yield break;
        }

        public void DestroyObject()
        {
        }

        private void OnDestroy()
        {
        }

        /// <summary>
        /// Applies the tag and the layer index to the objects that make up the rendered meshes.
        /// </summary>
        public void SetupTagAndLayer(string tag, int layer)
        {
        }

        public bool TryRemoveClusterLODComponent(ClusterItem item)
        {
            return false;
        }

        public bool Remove(ClusterItem item)
        {
            return false;
        }
    }
}
