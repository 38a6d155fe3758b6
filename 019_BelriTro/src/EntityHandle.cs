using BelriTro.Components;
using Unity.Entities;

/// <summary>
/// An entity of a world, as the object model hands it out: what kind of object it is.
/// </summary>
public readonly struct EntityHandle
{
	public readonly Unity.Entities.World World;

	public readonly Entity Entity;

	public EntityHandle(Unity.Entities.World world, Entity entity)
	{
		World = world;
		Entity = entity;
	}

	/// <summary>
	/// The entity's ObjectPrefabType and ObjectType components; None for one it lacks.
	/// </summary>
	public void GetObjectData(out ObjectPrefabType prefabType, out ObjectType objectType)
	{
		EntityManager manager = World.EntityManager;
		ComponentDataFromEntity<ObjectPrefabType> prefabTypes = manager.GetComponentDataFromEntity<ObjectPrefabType>(true);
		ComponentDataFromEntity<ObjectType> objectTypes = manager.GetComponentDataFromEntity<ObjectType>(true);
		prefabType = prefabTypes.HasComponent(Entity) ? prefabTypes[Entity] : ObjectPrefabType.None;
		objectType = objectTypes.HasComponent(Entity) ? objectTypes[Entity] : ObjectType.None;
	}
}
