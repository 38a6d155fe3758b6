using System.Collections.Generic;
using Unity.Jobs;
using Unity.Profiling;
using UnityEngine;
using UnityEngine.Rendering;

namespace BelriTro.Core.Creation.Shapes
{
    public class BatchedMeshRenderer : MonoBehaviour
    {

        private static readonly ProfilerMarker rebuildMarker;
        private static readonly ProfilerMarker forceUpdateMarker;
        private static readonly ProfilerMarker batchLookupMarker;
        /// <summary>
        /// Stays under the 65535-vertex limit of 16-bit index buffers, so each combined mesh can
        /// use 16-bit indices.
        /// </summary>
        private const int MaxVerticesPerMesh = 65000;
        [SerializeField] private bool receiveShadows;
        [SerializeField] private ShadowCastingMode shadowCastingMode;
        /// <summary>
        /// One material can own several batches, because a new batch is needed once an existing one
        /// would pass the vertex limit.
        /// </summary>
        private Dictionary<Material, List<MeshBatch>> batchesByMaterial;
        private List<MeshBatch> batches;
        private List<MeshRenderer> renderers;
        /// <summary>
        /// Builds scheduled as jobs wait here until their handles complete and each mesh can be
        /// handed to its batch.
        /// </summary>
        private List<(MeshBatch, (MeshBuffers, Mesh, JobHandle))> pendingBuilds;
        private bool isDirty;
        /// <summary>
        /// Property values are kept by shader property id so they can be applied to renderers that
        /// are created later.
        /// </summary>
        private Dictionary<int, float> floatProperties;
        private Dictionary<int, Color> colorProperties;
        private Dictionary<int, Vector4> vectorProperties;
        private Dictionary<int, Matrix4x4> matrixProperties;
        private MeshBatch defaultBatch;
        private Material defaultMaterial;

        public IReadOnlyList<MeshRenderer>
            Renderers => null;

        private void OnDestroy()
        {
        }

        public MeshBatch AddToBatchedMesh(IBatchItem item, Material material)
        {
            return null;
        }

        public void RemoveFromBatchedMesh(IBatchItem item)
        {
        }

        public void ClearAllBatchedMeshes()
        {
        }

        public void SetMaterialProperty(int propertyId, Color value)
        {
        }

        public void SetMaterialProperty(int propertyId, float value)
        {
        }

        public void SetMaterialProperty(int propertyId, Vector4 value)
        {
        }

        public void SetMaterialProperty(int propertyId, Matrix4x4 value)
        {
        }

        /// <summary>
        /// Every combined renderer gets the same shadow casting and receive settings from the
        /// serialized fields.
        /// </summary>
        private void ApplyShadowSettings(Renderer renderer)
        {
        }

        public void ForceUpdateBatchedMeshOnGPU()
        {
        }

        private MeshBatch FindBatch(IBatchItem item, Material material)
        {
            return null;
        }

        /// <summary>
        /// The vertex count sizes the new batch for the item that triggered it.
        /// </summary>
        private MeshBatch CreateBatch(Material material, int vertexCount)
        {
            return null;
        }

        private MeshBatch GetOrCreateBatch(Material material)
        {
            return null;
        }

        public void MarkDirty()
        {
        }

        public void MarkDirty(IBatchItem item)
        {
        }

        private void DestroyBatchRenderers()
        {
        }
    }
}
