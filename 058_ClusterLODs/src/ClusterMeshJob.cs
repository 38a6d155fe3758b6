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
	}

	private int FindNearestPoint(float3 position)
	{
		return 0;
	}

	private int ComputeStep(int value, int count)
	{
		return 0;
	}

	public void Execute()
	{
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
