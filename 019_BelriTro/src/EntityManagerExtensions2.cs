/*
 * Creates an entity that carries the component types listed in the static ComponentTypes array.
 */
using Unity.Entities;

public static class EntityManagerExtensions2
{
    public static Entity GetDefaultEntity(this EntityManager entityManager)
    {
        return entityManager.CreateEntity(ComponentTypes);
    }

    public static readonly ComponentType[] ComponentTypes;
}
