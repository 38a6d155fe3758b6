/*
 * Fetches an entity's shared component only when HasComponent reports it, otherwise returning
 * default and false, so callers avoid a lookup on entities without it.
 */
namespace Unity.Entities
{
    public static class EntityManagerSharedComponentDataExtensions
    {
        public static bool TryGetSharedComponentData<T>(this EntityManager entityManager, Entity entity, out T componentData) where T : struct, ISharedComponentData
        {
            var hasComponent = entityManager.HasComponent<T>(entity);

            componentData = hasComponent
                                 ? entityManager.GetSharedComponentData<T>(entity)
                                 : default;

            return hasComponent;
        }
    }
}
