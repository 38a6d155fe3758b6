using Unity.Collections;
using Unity.Entities;
using BelriTro.Components;

/// <summary>
/// Binds the world's spline point entities to the services that keep things for them: each point
/// gets its collider in the SplinePhysicsSystem of the registry it was made from.
/// </summary>
public sealed class EntityMapBridge
{
	private readonly SplinePhysicsSystem physics;

	public EntityMapBridge(ReferenceRegistry registry)
	{
		physics = registry.GetService<SplinePhysicsSystem>();
	}

	public void BindPoints(EntityQuery points)
	{
		if (physics == null)
		{
			return;
		}
		NativeArray<Entity> entities = points.ToEntityArray(Allocator.Temp);
		foreach (Entity entity in entities)
		{
			physics.Register(physics.GetHandle(entity));
		}
		entities.Dispose();
	}
}
