using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Jobs;
using Unity.Mathematics;
using Unity.Profiling;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.Rendering;

/// <summary>
/// Burst compiles this job, so it may only touch blittable fields and native containers, never
/// managed objects.
/// </summary>
[BurstCompile]
public struct IntegrateJob : IJob
{
	/// <summary>
	/// Both constants are in the same world units as cellSize.
	/// </summary>
	private const float MinDistance = 0.002f;

	private const float Margin = 0.02f;

	[ReadOnly]
	private NativeList<ShapeCollider> colliders;

	[ReadOnly]
	private NativeList<float3> vertices;

	[ReadOnly]
	private NativeList<int> indices;

	[ReadOnly]
	private int layer;

	[ReadOnly]
	private int slot;

	[ReadOnly]
	private int column;

	[ReadOnly]
	private int row;

	[ReadOnly]
	private float cellSize;

	[ReadOnly]
	private float threshold;

	[ReadOnly]
	private float3 boundsMin;

	[ReadOnly]
	private float3 boundsMax;

	[ReadOnly]
	private ShapeCollider.ColliderShape shape;

	/// <summary>
	/// Safety checks are off for these scratch arrays, so no other job may use them while this one
	/// runs.
	/// </summary>
	[NativeDisableContainerSafetyRestriction]
	private NativeArray<bool> inside;

	[NativeDisableContainerSafetyRestriction]
	private NativeArray<bool> visited;

	[NativeDisableContainerSafetyRestriction]
	private NativeArray<float> distances;

	/// <summary>
	/// Scratch buffers come from outside, so the caller must keep them alive until the job
	/// completes.
	/// </summary>
	public IntegrateJob(ShapeCollider collider, MeshBuffers source, float cellSize, int layer, int slot, int column, int row, NativeList<ShapeCollider> colliders, ScratchBuffers scratch) : this()
	{
	}

	/// <summary>
	/// Runs once on a single worker thread, because this is an IJob.
	/// </summary>
	public void Execute()
	{
	}

	private bool Overlaps(ShapeCollider collider)
	{
		return false;
	}

	private bool ContainsCell(ShapeCollider collider, int x, int y, int z)
	{
		return false;
	}
}
