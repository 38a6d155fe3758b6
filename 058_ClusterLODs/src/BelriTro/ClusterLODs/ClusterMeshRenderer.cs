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

        /// <summary>
        /// The distance band of each level, from the LodConfig given to Create.
        /// </summary>
        private LodConfig config;

        /// <summary>
        /// One per level, finest first; level i is drawn by MeshFilters[i].
        /// </summary>
        private readonly List<ClusterLevel> levels = new List<ClusterLevel>();

        public bool IsVisible
        {
            get
            {
                return MeshFilters != null && MeshFilters.Exists(filter => filter.GetComponent<Renderer>().enabled);
            }
        }

        public int LodCount
        {
            get
            {
                return levels.Count;
            }
        }

        public IEnumerable<IClusterItem> LodLevels
        {
            get
            {
                return levels;
            }
        }

        /// <summary>
        /// Takes an existing renderer as well as a mesh filter, which suggests an existing instance
        /// can be reused instead of a new one being added.
        /// Without one, the renderer is added beside the mesh filter.
        /// </summary>
        public static ClusterMeshRenderer Create(ClusterGroup2 source, ClusterMeshRenderer existingRenderer, MeshFilter meshFilter, LodConfig config, LodCell layer)
        {
            ClusterMeshRenderer renderer = existingRenderer != null ? existingRenderer : meshFilter.gameObject.AddComponent<ClusterMeshRenderer>();
            renderer.Layer = layer;
            renderer.config = config;
            renderer.Init(source, meshFilter);
            renderer.GenerateLOD();
            return renderer;
        }

        public void Init(ClusterGroup2 source, MeshFilter meshFilter)
        {
            Data = source;
            if (MeshFilters != null && MeshFilters.Count > 0)
            {
                // A reused renderer keeps its old levels listed, so GenerateLOD destroys them.
                MeshFilters[0] = meshFilter;
            }
            else
            {
                MeshFilters = new List<MeshFilter> { meshFilter };
            }
            if (source.Renderer == null)
            {
                source.Renderer = meshFilter.GetComponent<Renderer>();
            }
        }

        /// <summary>
        /// Gives each of the data's meshes a level: the first mesh filter draws the finest, each
        /// coarser level gets a child object with the finest renderer's materials. The levels split
        /// the config's distances into equal bands; the finest shows first.
        /// </summary>
        public void GenerateLOD()
        {
            while (MeshFilters.Count > 1)
            {
                Destroy(MeshFilters[MeshFilters.Count - 1].gameObject);
                MeshFilters.RemoveAt(MeshFilters.Count - 1);
            }
            levels.Clear();
            int count = Data.Levels.Count;
            float band = (config.MaxDistance - config.MinDistance) / Mathf.Max(count, 1);
            for (int i = 0; i < count; i++)
            {
                MeshFilter filter = MeshFilters[0];
                if (i > 0)
                {
                    GameObject level = new GameObject(name + " LOD" + i);
                    level.transform.SetParent(transform, false);
                    filter = level.AddComponent<MeshFilter>();
                    level.AddComponent<MeshRenderer>().sharedMaterials = Data.Renderer != null ? Data.Renderer.sharedMaterials : new Material[0];
                    MeshFilters.Add(filter);
                }
                filter.sharedMesh = Data.Levels[i];
                filter.GetComponent<Renderer>().enabled = i == 0;
                levels.Add(new ClusterLevel(i, config.MinDistance + i * band, config.MinDistance + (i + 1) * band) { Coverage = (byte)(i == 0 ? 255 : 0) });
            }
        }

        /// <summary>
        /// The position is the viewer point in world space, and the distance to it is checked
        /// against each item's MinDistance and MaxDistance range.
        /// A level in range gets full coverage, the others none; UpdateVisibility shows them.
        /// </summary>
        public void UpdateClusterDistances(Vector3 position)
        {
            float distance = Vector3.Distance(position, transform.position);
            foreach (ClusterLevel level in levels)
            {
                level.Coverage = (byte)(distance >= level.MinDistance && distance < level.MaxDistance ? 255 : 0);
            }
        }

        /// <summary>
        /// Returns a bool so callers can tell whether this pass changed anything.
        /// </summary>
        public bool UpdateVisibility()
        {
            bool changed = false;
            for (int i = 0; i < levels.Count; i++)
            {
                Renderer renderer = MeshFilters[i].GetComponent<Renderer>();
                bool shown = levels[i].Coverage > 0;
                if (renderer.enabled != shown)
                {
                    renderer.enabled = shown;
                    changed = true;
                }
            }
            return changed;
        }

        public IEnumerable<Renderer> GetOutlineRenderers()
        {
            foreach (MeshFilter filter in MeshFilters)
            {
                Renderer renderer = filter.GetComponent<Renderer>();
                if (renderer.enabled)
                {
                    yield return renderer;
                }
            }
        }

        public void DestroyObject()
        {
            Destroy(gameObject);
        }

        private void OnDestroy()
        {
            levels.Clear();
        }

        /// <summary>
        /// Applies the tag and the layer index to the objects that make up the rendered meshes.
        /// </summary>
        public void SetupTagAndLayer(string tag, int layer)
        {
            foreach (MeshFilter filter in MeshFilters)
            {
                filter.gameObject.tag = tag;
                filter.gameObject.layer = layer;
            }
        }

        /// <summary>
        /// Removes the item's level; a renderer left with no level destroys its object.
        /// </summary>
        public bool TryRemoveClusterLODComponent(ClusterItem item)
        {
            if (!Remove(item))
            {
                return false;
            }
            if (levels.Count == 0)
            {
                DestroyObject();
            }
            return true;
        }

        /// <summary>
        /// Removes the level of the item's LodLevel, and its child object (the first level's mesh
        /// filter is only hidden).
        /// </summary>
        public bool Remove(ClusterItem item)
        {
            int index = levels.FindIndex(level => level.LodIndex == item.LodLevel);
            if (index < 0)
            {
                return false;
            }
            MeshFilter filter = MeshFilters[index];
            levels.RemoveAt(index);
            MeshFilters.RemoveAt(index);
            if (filter.gameObject != gameObject)
            {
                Destroy(filter.gameObject);
            }
            else
            {
                filter.GetComponent<Renderer>().enabled = false;
            }
            return true;
        }

        /// <summary>
        /// One level of the rendered group, shown while the viewer is within its distances.
        /// </summary>
        private class ClusterLevel : IClusterItem
        {
            public ClusterLevel(int lodIndex, float minDistance, float maxDistance)
            {
                LodIndex = lodIndex;
                MinDistance = minDistance;
                MaxDistance = maxDistance;
            }

            public int Index => 0;

            public int LodIndex { get; }

            public float MinDistance { get; }

            public float MaxDistance { get; }

            public byte Coverage { get; set; }
        }
    }
}
