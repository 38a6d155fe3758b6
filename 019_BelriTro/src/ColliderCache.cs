using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;

/// <summary>
/// Base of the services that keep colliders for the entities of a world and answer box queries
/// over them.
/// </summary>
public abstract class ColliderCache : EntityBridgeBase, ISplinePointStore
{
	public abstract bool TryFindEntitiesInBounds(in float3 min, in float3 max, float margin, Allocator allocator, out NativeArray<Entity> results);
}
