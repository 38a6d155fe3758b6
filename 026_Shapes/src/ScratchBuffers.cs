using System;
using Unity.Collections;

/// <summary>
/// Per-cell or per-particle scratch arrays of the collision and integrate jobs: whether each one is
/// inside a collider, was visited or collided, and its distance to the nearest collider.
/// </summary>
public struct ScratchBuffers : IDisposable
{
	public NativeArray<bool> Inside;

	public NativeArray<bool> Visited;

	public NativeArray<bool> Collided;

	public NativeArray<float> Distances;

	public ScratchBuffers(int length, Allocator allocator)
	{
		Inside = new NativeArray<bool>(length, allocator);
		Visited = new NativeArray<bool>(length, allocator);
		Collided = new NativeArray<bool>(length, allocator);
		Distances = new NativeArray<float>(length, allocator);
	}

	public void Dispose()
	{
		Inside.Dispose();
		Visited.Dispose();
		Collided.Dispose();
		Distances.Dispose();
	}
}
