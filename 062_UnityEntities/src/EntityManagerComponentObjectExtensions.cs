/*
 * Generic helpers for managed component objects that resolve the type index from T and then call
 * EntityManager's typed methods. TryGetComponentObject checks HasComponent first, so
 * GetComponentObject runs only when the component is present; otherwise the out value is default
 * and the result is false.
 */
namespace Unity.Entities
{
    public static class EntityManagerComponentObjectExtensions
    {
        public static void SetComponentObject<T>(this EntityManager entityManager, Entity entity, T componentObject)
        {
            var typeIndex = TypeManager.GetTypeIndex<T>();
            entityManager.SetComponentObject(entity, ComponentType.FromTypeIndex(typeIndex), componentObject);
        }

        public static bool TryGetComponentObject<T>(this EntityManager entityManager, Entity entity, out T component)
        {
            var typeIndex = TypeManager.GetTypeIndex<T>();
            var success = entityManager.HasComponent(entity, ComponentType.FromTypeIndex(typeIndex));
            component = success ? (T) entityManager.GetComponentObject<T>(entity) : default;

            return success;
        }

        /// <summary>
        /// Adds the component type before storing the value, so the entity already has the
        /// component when the object is set.
        /// </summary>
        public static void AddAndSetComponentObject<T>(this EntityManager entityManager, Entity entity, T value) where T : class
        {
            entityManager.AddComponent(entity, typeof(T));
            entityManager.SetComponentObject(entity, value);
        }
    }
}
