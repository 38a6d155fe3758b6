using Unity.Collections;
using Unity.Entities;

public static class EntityArrayExtensions
{
    /// <summary>
    /// Determines if the array of entities contains all of the queried component types in a particular iteration, yields true if this is a match, false otherwise.
    /// </summary>
    public static bool HasComponent<T>(this NativeArray<Entity> entities, EntityManager entityManager, Allocator allocator = Allocator.TempJob) where T : struct, IComponentData
    {
        foreach (var entity in entities)
            if (!entityManager.HasComponent<T>(entity))
                return false;
        return true;
    }
}
