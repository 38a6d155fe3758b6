/*
 * Groups shape items into combined meshes, one child GameObject with a MeshFilter and MeshRenderer
 * per batch, keyed by material and capped at 65000 vertices per mesh. Adding or removing items and
 * calling MarkDirty only flag state. The meshes are rebuilt when ForceUpdateBatchedMeshOnGPU runs,
 * and then only for batches whose build flag was reset. Shader property values and shadow settings
 * are held here and copied onto each batch renderer, including renderers created later. Awake must
 * run before other members are used, since it creates the collections they rely on.
 */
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
        /// Stays below 65536, the vertex count a 16-bit index buffer can address, which is the
        /// default index format of a new Unity Mesh.
        /// </summary>
        private const int MaxVerticesPerMesh = 65000;
        /// <summary>
        /// Both shadow fields are applied to a batch renderer only when CreateBatch makes it, so
        /// later changes affect only new batches.
        /// </summary>
        [SerializeField] private bool receiveShadows;
        [SerializeField] private ShadowCastingMode shadowCastingMode;
        /// <summary>
        /// Batches for each material in creation order; a material can own several batches once
        /// earlier ones are full.
        /// </summary>
        private Dictionary<Material, List<MeshBatch>> batchesByMaterial;
        /// <summary>
        /// Every batch of every material, in creation order; updating, removing and clearing walk
        /// this list.
        /// </summary>
        private List<MeshBatch> batches;
        /// <summary>
        /// One renderer per batch, added alongside it in CreateBatch.
        /// </summary>
        private List<MeshRenderer> renderers;
        private List<(MeshBatch, (MeshBuffers, Mesh, JobHandle))> pendingBuilds;
        /// <summary>
        /// Set by any change to batch contents; ForceUpdateBatchedMeshOnGPU does nothing while it
        /// is false.
        /// </summary>
        private bool isDirty;
        /// <summary>
        /// Last value set for each shader property ID, reapplied in full to every renderer after
        /// each change and to each new renderer.
        /// </summary>
        private Dictionary<int, float> floatProperties;
        private Dictionary<int, Color> colorProperties;
        private Dictionary<int, Vector4> vectorProperties;
        private Dictionary<int, Matrix4x4> matrixProperties;
        private MeshBatch defaultBatch;
        private Material defaultMaterial;

        public IReadOnlyList<MeshRenderer>
            Renderers => renderers;

        private void Awake()
        {
            batchesByMaterial = new Dictionary<Material, List<MeshBatch>>();
            batches = new List<MeshBatch>();
            renderers = new List<MeshRenderer>();
            floatProperties = new Dictionary<int, float>();
            colorProperties = new Dictionary<int, Color>();
            vectorProperties = new Dictionary<int, Vector4>();
            matrixProperties = new Dictionary<int, Matrix4x4>();
            // Items added with a null material are batched under this one instance.
            defaultMaterial = new Material();
        }

        private void OnDestroy()
        {
            // Destroying the component also clears each batch's mesh and destroys the child
            // renderer objects.
            ClearAllBatchedMeshes();
        }

        /// <summary>
        /// Puts the item in a batch of the material (the default material when none is given) that
        /// stays under the vertex limit with it, or in a new one. The mesh is rebuilt on the next
        /// ForceUpdateBatchedMeshOnGPU.
        /// </summary>
        public MeshBatch AddToBatchedMesh(IBatchItem item, Material material)
        {
            material = material ?? defaultMaterial;
            // Example: a batch of the material holds 64,000 vertices and the item reports 1,200
            // from GetNearDistance(Near); 65,200 exceeds 65,000, so FindBatch skips that batch and
            // CreateBatch adds a new child renderer.
            MeshBatch batch = FindBatch(item, material) ?? CreateBatch(material, item.GetNearDistance(DistanceBand.Near));
            batch.Add(item);
            isDirty = true;
            return batch;
        }

        public void RemoveFromBatchedMesh(IBatchItem item)
        {
            // Only the first batch holding the item loses it; isDirty stays unchanged when no
            // batch holds it.
            foreach (MeshBatch batch in batches)
            {
                if (batch.Remove(item))
                {
                    isDirty = true;
                    return;
                }
            }
        }

        public void ClearAllBatchedMeshes()
        {
            // Batches empty their items and meshes first, then the child objects are destroyed and
            // both lookups emptied; cached property values are kept.
            foreach (MeshBatch batch in batches)
            {
                batch.Clear();
            }
            DestroyBatchRenderers();
            batches.Clear();
            batchesByMaterial.Clear();
            defaultBatch = null;
            isDirty = false;
        }

        public void SetMaterialProperty(int propertyId, Color value)
        {
            // Each setter stores the value, then rewrites every renderer's block with all cached
            // properties.
            colorProperties[propertyId] = value;
            ApplyMaterialProperties();
        }

        public void SetMaterialProperty(int propertyId, float value)
        {
            floatProperties[propertyId] = value;
            ApplyMaterialProperties();
        }

        public void SetMaterialProperty(int propertyId, Vector4 value)
        {
            vectorProperties[propertyId] = value;
            ApplyMaterialProperties();
        }

        public void SetMaterialProperty(int propertyId, Matrix4x4 value)
        {
            matrixProperties[propertyId] = value;
            ApplyMaterialProperties();
        }

        private void ApplyMaterialProperties()
        {
            foreach (MeshRenderer renderer in renderers)
            {
                ApplyMaterialProperties(renderer);
            }
        }

        /// <summary>
        /// Every cached property goes into the renderer's property block.
        /// </summary>
        private void ApplyMaterialProperties(Renderer renderer)
        {
            MaterialPropertyBlock block = new MaterialPropertyBlock();
            // Reading the current block first keeps entries not cached here; cached values then
            // overwrite matching IDs.
            renderer.GetPropertyBlock(block);
            foreach (KeyValuePair<int, float> pair in floatProperties)
            {
                block.SetFloat(pair.Key, pair.Value);
            }
            foreach (KeyValuePair<int, Color> pair in colorProperties)
            {
                block.SetColor(pair.Key, pair.Value);
            }
            foreach (KeyValuePair<int, Vector4> pair in vectorProperties)
            {
                block.SetVector(pair.Key, pair.Value);
            }
            foreach (KeyValuePair<int, Matrix4x4> pair in matrixProperties)
            {
                block.SetMatrix(pair.Key, pair.Value);
            }
            renderer.SetPropertyBlock(block);
        }

        private void ApplyShadowSettings(Renderer renderer)
        {
            renderer.shadowCastingMode = shadowCastingMode;
            renderer.receiveShadows = receiveShadows;
        }

        /// <summary>
        /// Rebuilds the batches if anything changed; each batch's build completes within it.
        /// </summary>
        public void ForceUpdateBatchedMeshOnGPU()
        {
            // Nothing rebuilds unless an add, a removal or a MarkDirty call came first.
            if (!isDirty)
            {
                return;
            }
            foreach (MeshBatch batch in batches)
            {
                // Build reparents each renderer under this transform every time, but regenerates
                // the mesh only for batches not marked built; Add and Remove clear that mark.
                batch.Build(transform);
            }
            isDirty = false;
        }

        private MeshBatch FindBatch(IBatchItem item, Material material)
        {
            if (!batchesByMaterial.TryGetValue(material, out List<MeshBatch> candidates))
            {
                return null;
            }
            // The item's vertex count is its GetNearDistance for the Near band, the same value
            // MeshBatch sums into VertexCount.
            int vertexCount = item.GetNearDistance(DistanceBand.Near);
            // Takes the first batch that does not already hold the item and stays within the
            // limit; null makes the caller create a batch.
            return candidates.Find(batch => batch.CanAdd(item) && batch.VertexCount + vertexCount <= MaxVerticesPerMesh);
        }

        private MeshBatch CreateBatch(Material material, int vertexCount)
        {
            MeshBatch batch = new MeshBatch();
            // The child is named from the material and the running batch count, and keeps its
            // local pose under this object.
            GameObject holder = new GameObject(material.name + " batch " + batches.Count);
            holder.transform.SetParent(transform, false);
            holder.AddComponent<MeshFilter>().sharedMesh = batch.Mesh;
            MeshRenderer renderer = holder.AddComponent<MeshRenderer>();
            renderer.sharedMaterial = material;
            ApplyShadowSettings(renderer);
            // New renderers get the current shadow settings and every property cached so far, so
            // later batches match earlier ones.
            ApplyMaterialProperties(renderer);
            batch.Renderer = renderer;
            renderers.Add(renderer);
            batches.Add(batch);
            if (!batchesByMaterial.TryGetValue(material, out List<MeshBatch> list))
            {
                batchesByMaterial[material] = list = new List<MeshBatch>();
            }
            list.Add(batch);
            return batch;
        }

        /// <summary>
        /// The material's latest batch, or a new one.
        /// </summary>
        private MeshBatch GetOrCreateBatch(Material material)
        {
            // Returns the material's last-created batch without checking its vertex count, and
            // otherwise a new batch.
            return batchesByMaterial.TryGetValue(material, out List<MeshBatch> list) && list.Count > 0 ? list[list.Count - 1] : CreateBatch(material, 0);
        }

        public void MarkDirty()
        {
            // Every batch is flagged unbuilt, so the next update regenerates all meshes.
            foreach (MeshBatch batch in batches)
            {
                batch.BeginBuild();
            }
            isDirty = true;
        }

        /// <summary>
        /// Only the batch holding the item is rebuilt.
        /// </summary>
        public void MarkDirty(IBatchItem item)
        {
            foreach (MeshBatch batch in batches)
            {
                // CanAdd is false exactly for batches that already contain the item, so only those
                // are flagged.
                if (!batch.CanAdd(item))
                {
                    batch.BeginBuild();
                }
            }
            isDirty = true;
        }

        private void DestroyBatchRenderers()
        {
            foreach (MeshRenderer renderer in renderers)
            {
                // Destroying the child GameObject also removes its MeshFilter and renderer; Unity
                // carries out the destroy at the end of the frame.
                Destroy(renderer.gameObject);
            }
            renderers.Clear();
        }
    }
}
