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
		this.colliders = colliders;
		this.vertices = source.Positions;
		this.indices = source.Indices;
		this.layer = layer;
		this.slot = slot;
		this.column = column;
		this.row = row;
		this.cellSize = cellSize;
		this.threshold = Margin;
		this.shape = collider.shape;
		this.inside = scratch.Inside;
		this.visited = scratch.Visited;
		this.distances = scratch.Distances;
		if (this.vertices.Length > 0)
		{
			this.boundsMin = this.vertices[0];
			this.boundsMax = this.vertices[0];
		}
		for (int i = 1; i < this.vertices.Length; i++)
		{
			float3 v = this.vertices[i];
			this.boundsMin = new float3(math.min(this.boundsMin.x, v.x), math.min(this.boundsMin.y, v.y), math.min(this.boundsMin.z, v.z));
			this.boundsMax = new float3(math.max(this.boundsMax.x, v.x), math.max(this.boundsMax.y, v.y), math.max(this.boundsMax.z, v.z));
		}
	}

	/// <summary>
	/// Runs once on a single worker thread, because this is an IJob.
	/// Lays a grid of cellSize over the source mesh's bounds (cell x + nx * (y + ny * z) of the
	/// scratch arrays) and marks the cells inside a collider of the job's shape that overlaps them,
	/// with each visited cell's distance to the nearest such collider.
	/// </summary>
	public void Execute()
	{
		int nx = math.max(1, (int)math.ceil((this.boundsMax.x - this.boundsMin.x) / this.cellSize));
		int ny = math.max(1, (int)math.ceil((this.boundsMax.y - this.boundsMin.y) / this.cellSize));
		int nz = math.max(1, (int)math.ceil((this.boundsMax.z - this.boundsMin.z) / this.cellSize));
		for (int c = 0; c < this.colliders.Length; c++)
		{
			ShapeCollider collider = this.colliders[c];
			if (collider.shape != this.shape || !this.Overlaps(collider))
			{
				continue;
			}
			for (int z = 0; z < nz; z++)
			{
				for (int y = 0; y < ny; y++)
				{
					for (int x = 0; x < nx; x++)
					{
						int cell = x + nx * (y + ny * z);
						if (cell >= this.inside.Length)
						{
							continue;
						}
						float distance = collider.DistanceTo(this.boundsMin + new float3(x + 0.5f, y + 0.5f, z + 0.5f) * this.cellSize, 0f);
						this.distances[cell] = this.visited[cell] ? math.min(this.distances[cell], distance) : distance;
						this.visited[cell] = true;
						this.inside[cell] |= this.ContainsCell(collider, x, y, z);
					}
				}
			}
		}
	}

	/// <summary>
	/// Whether the collider reaches the source mesh's bounds, within the margin.
	/// </summary>
	private bool Overlaps(ShapeCollider collider)
	{
		float3 half = (this.boundsMax - this.boundsMin) * 0.5f;
		float3 middle = this.boundsMin + half;
		return collider.DistanceTo(middle, math.length(half) + this.threshold) <= MinDistance;
	}

	/// <summary>
	/// Whether the cell's centre lies inside the collider, within the margin.
	/// </summary>
	private bool ContainsCell(ShapeCollider collider, int x, int y, int z)
	{
		float3 cellCenter = this.boundsMin + new float3(x + 0.5f, y + 0.5f, z + 0.5f) * this.cellSize;
		return collider.DistanceTo(cellCenter, this.threshold) <= MinDistance;
	}
}
