using Unity.Entities;

/// <summary>
/// An entity together with the world that holds it.
/// </summary>
public readonly struct EntityRef
{
	public readonly World World;

	public readonly Entity Entity;

	public EntityRef(World world, Entity entity)
	{
		World = world;
		Entity = entity;
	}
}
