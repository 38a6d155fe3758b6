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
            // CopyEntitiesUtility copies the chunks into the destination world. The caller owns
            // both output arrays and must dispose them with the same allocator.
            CopyEntitiesUtility.CopyEntitiesFrom(dstEntityManager, srcEntityManager, srcQuery, out srcEntities, out dstEntities, copyFlags, allocator);

            // tag the entities
            dstEntityManager.AddComponent(dstEntities, ComponentType.ReadOnly<PropSubscena.EntityCopiedTag>());
        }
    }
}
