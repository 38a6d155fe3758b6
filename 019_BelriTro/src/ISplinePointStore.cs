using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;

/// <summary>
/// Finds the entities whose colliders lie in a box.
/// </summary>
public interface ISplinePointStore
{
	bool TryFindEntitiesInBounds(in float3 min, in float3 max, float margin, Allocator allocator, out NativeArray<Entity> results);
}
