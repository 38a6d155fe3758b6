using System.Runtime.CompilerServices;
using Il2CppDummyDll;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;

/// <summary>
/// Answers bounds queries over the cached colliders; reference setup is a no-op here.
/// </summary>
public sealed class OverlapQuerySystem : ISplinePointStore, IReferenceInitializer
{
	public void InitReferences(ReferenceRegistry registry)
	{
	}

	/// <summary>
	/// On failure results stays default, so callers must check the return before reading or
	/// disposing it.
	/// </summary>
	public bool TryFindEntitiesInBounds(in float3 min, in float3 max, float margin, Allocator allocator, out NativeArray<Entity> results)
	{
		results = default(NativeArray<Entity>);
		return default(bool);
	}

	/// <summary>
	/// Explicit interface entry with the same contract as TryFindEntitiesInBounds.
	/// </summary>
	bool ISplinePointStore.NJFGBJMCCLN(in float3 min, in float3 max, float margin, Allocator allocator, out NativeArray<Entity> results)
	{
		results = default(NativeArray<Entity>);
		return default(bool);
	}

	[FieldOffset(Offset = "0x10")]
	private ColliderCache colliderCache;
}
