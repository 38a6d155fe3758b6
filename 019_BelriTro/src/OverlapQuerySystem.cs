/*
 * Answers bounding-box entity queries by forwarding them to a ColliderCache that it takes from the
 * reference registry. InitReferences must run before any query, because until it does every query
 * returns false with a default array.
 */
using System.Runtime.CompilerServices;
using Il2CppDummyDll;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;

public sealed class OverlapQuerySystem : ISplinePointStore, IReferenceInitializer
{
	public void InitReferences(ReferenceRegistry registry)
	{
		colliderCache = registry.GetService<ColliderCache>();
	}

	public bool TryFindEntitiesInBounds(in float3 min, in float3 max, float margin, Allocator allocator, out NativeArray<Entity> results)
	{
		if (colliderCache == null)
		{
			results = default(NativeArray<Entity>);
			return false;
		}
		return colliderCache.TryFindEntitiesInBounds(min, max, margin, allocator, out results);
	}

	bool ISplinePointStore.TryFindEntitiesInBounds(in float3 min, in float3 max, float margin, Allocator allocator, out NativeArray<Entity> results)
	{
		// The explicit interface member delegates to the public method, so calls through the
		// interface go through the same null check.
		return TryFindEntitiesInBounds(min, max, margin, allocator, out results);
	}

	[FieldOffset(Offset = "0x10")]
	private ColliderCache colliderCache;
}
