using Unity.Burst;
using Unity.Collections;
using Unity.Jobs;
using Unity.Mathematics;
using UnityEngine;

/// <summary>
/// Burst-compiled, so the job may only use blittable fields and native containers, with no managed
/// references.
/// </summary>
[BurstCompile]
public struct ClusterMeshJob : IJob
{
	public ClusterMeshJob(CellSource source, NativeList<float3> points, NativeMultiHashMap<int, int> vertexMap, NativeArray<int> vertexIndices, Vector3 origin, float spacing)
	{
		// Resets every field to its default, which leaves all native containers unallocated.
		this = default(ClusterMeshJob);
		this.outputVertices = source.Vertices;
		this.outputIndices = source.Indices;
		this.points = points;
		this.vertexMap = vertexMap;
		this.vertexIndices = vertexIndices;
		this.origin = origin;
		this.spacing = spacing;
	}

	/// <summary>
	/// The output vertex nearest the position among those in its grid cell, or -1 if there is none.
	/// </summary>
	private int FindNearestPoint(float3 position)
	{
		float3 cell = this.CellOf(position);
		int nearest = -1;
		float best = float.MaxValue;
		if (this.vertexMap.TryGetFirstValue(this.KeyOf(cell), out int candidate, out NativeMultiHashMapIterator<int> iterator))
		{
			do
			{
				float3 vertex = this.outputVertices[candidate];
				float distance = math.length(vertex - position);
				if (this.CellOf(vertex).Equals(cell) && distance < best)
				{
					nearest = candidate;
					best = distance;
				}
			}
			while (this.vertexMap.TryGetNextValue(out candidate, ref iterator));
		}
		return nearest;
	}

	/// <summary>
	/// The value wrapped into 0 to count - 1, negative values too.
	/// </summary>
	private int ComputeStep(int value, int count)
	{
		return (value % count + count) % count;
	}

	private float3 CellOf(float3 position)
	{
		float3 cell = (position - this.origin) * (1f / this.spacing);
		return new float3(math.floor(cell.x), math.floor(cell.y), math.floor(cell.z));
	}

	/// <summary>
	/// The map key of a grid cell; cells 1024 apart share a key, and FindNearestPoint tells them apart.
	/// </summary>
	private int KeyOf(float3 cell)
	{
		return this.ComputeStep((int)cell.x, 1024) + 1024 * (this.ComputeStep((int)cell.y, 1024) + 1024 * this.ComputeStep((int)cell.z, 1024));
	}

	/// <summary>
	/// Merges the points (a triangle list) on a grid of the given spacing from the origin: the first
	/// point in a cell becomes its output vertex and the others map to it (vertexIndices). The
	/// triangles whose corners stay in three different cells go to the output indices.
	/// </summary>
	public void Execute()
	{
		for (int i = 0; i < this.points.Length; i++)
		{
			float3 point = this.points[i];
			int index = this.FindNearestPoint(point);
			if (index < 0)
			{
				index = this.outputVertices.Length;
				this.outputVertices.Add(point);
				this.vertexMap.Add(this.KeyOf(this.CellOf(point)), index);
			}
			this.vertexIndices[i] = index;
		}
		for (int i = 0; i + 2 < this.points.Length; i += 3)
		{
			int a = this.vertexIndices[i];
			int b = this.vertexIndices[i + 1];
			int c = this.vertexIndices[i + 2];
			if (a != b && b != c && a != c)
			{
				this.outputIndices.Add(a);
				this.outputIndices.Add(b);
				this.outputIndices.Add(c);
			}
		}
	}

	private NativeList<float3> outputVertices;

	private NativeArray<float3> vertices;

	private NativeArray<float4> tangents;

	private NativeArray<float2> uvs;

	private NativeArray<float4> colors;

	private NativeList<int> outputIndices;

	/// <summary>
	/// The ReadOnly attribute lets the safety system schedule other jobs that read the same points
	/// in parallel.
	/// </summary>
	[ReadOnly]
	private NativeList<float3> points;

	[ReadOnly]
	private float3 origin;

	[ReadOnly]
	private float spacing;

	/// <summary>
	/// Many-to-one mapping from int keys to vertex indices, so one key can hold several entries.
	/// </summary>
	private NativeMultiHashMap<int, int> vertexMap;

	private NativeArray<int> vertexIndices;
}
