/*
 * Wraps EntityManager buffer access in read-only and read-write forms: the read-only path checks
 * for the buffer and yields a default buffer if absent, while the read-write path adds the buffer
 * before fetching it.
 */
namespace Unity.Entities
{
    public static class EntityManagerDynamicBufferExtensions
    {
        public static bool TryGetBufferRW<T>(this EntityManager entityManager, Entity entity, out DynamicBuffer<T> buffer) where T : struct, IBufferElementData
        {
            entityManager.AddBuffer<T>(entity);
            buffer = entityManager.GetBuffer<T>(entity);
            return true; // There is now always a buffer, because this method adds one if missing
        }

        public static bool TryGetBufferRO<T>(this EntityManager entityManager, Entity entity, out DynamicBuffer<T> buffer) where T : struct, IBufferElementData
        {
            var hasBuffer = entityManager.HasComponent<T>(entity);
            buffer = hasBuffer ? entityManager.GetBuffer<T>(entity) : default(DynamicBuffer<T>);
            return hasBuffer;
        }

        /// <summary>
        /// Ignores the found flag, so a missing buffer yields default(DynamicBuffer&lt;T&gt;).
        /// </summary>
        public static DynamicBuffer<T> GetBufferRO<T>(this EntityManager entityManager, Entity entity) where T : struct, IBufferElementData
        {
            entityManager.TryGetBufferRO<T>(entity, out var buffer);
            return buffer;
        }

        /// <summary>
        /// Adds the buffer if missing, so the entity gains the component as a side effect.
        /// </summary>
        public static DynamicBuffer<T> GetBufferRW<T>(this EntityManager entityManager, Entity entity) where T : struct, IBufferElementData
        {
            entityManager.TryGetBufferRW<T>(entity, out var buffer);
            return buffer;
        }
    }
}
