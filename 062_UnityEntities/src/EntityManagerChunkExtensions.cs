using Unity.Collections;
using Unity.Jobs;

namespace Unity.Entities
{
    public static class EntityManagerChunkExtensions
    {
        [NotBurstCompatible]
        public static void CopyEntitiesFrom(
            this EntityManager dstEntityManager, EntityManager srcEntityManager, EntityQuery srcQuery,
            out NativeArray<Entity> srcEntities, out NativeArray<Entity> dstEntities,
            CopyFlags copyFlags = CopyFlags.RemapEntityRefs, Allocator allocator = Allocator.TempJob)
        {
            // The count has to be taken before copying, because the destination array is sized
            // from it and must match the source array's length.
            var count = srcQuery.CalculateEntityCount();

            srcEntities = srcQuery.ToEntityArray(allocator);

            // The caller owns both output arrays and must dispose them with the same allocator.
            dstEntities = new NativeArray<Entity>(count, allocator);
            dstEntityManager.CopyAndReplaceEntities(
                srcEntityManager,
                srcEntities,
                dstEntities,
                out var outputDeferredBlobAssets,
                copyFlags);

            // tag the entities
            dstEntityManager.AddComponent(dstEntities, ComponentType.ReadOnly<PropSubscena.EntityCopiedTag>());

            // early out if there's no blob asset
            if (!outputDeferredBlobAssets.IsCreated) return;

            // additional set of blob assets requested to be created
            // schedule the request and complete it right away
            var deferredBlobAssetCreationJobHandle =
                dstEntityManager.CreateDeferredBlobAssetReferences(outputDeferredBlobAssets);

            // Creation is forced to finish here so that the blob asset list can be freed safely
            // straight afterwards.
            deferredBlobAssetCreationJobHandle.Complete();
            outputDeferredBlobAssets.Dispose();
        }
    }
}
