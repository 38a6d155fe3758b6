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
/// IJobFor calls Execute once per index, possibly on several threads when scheduled in parallel.
/// </summary>
[BurstCompile]
public struct ParticleUpdateJob : IJobFor
{
	[ReadOnly]
	private NativeArray<Bounds2D> bounds;

	[ReadOnly]
	private NativeArray<int> offsets;

	[ReadOnly]
	private NativeList<CellIndex> cellList;

	[ReadOnly]
	private NativeList<ObjectPose> emitterList;

	[ReadOnly]
	private NativeArray<OutputItem> samples;

	[ReadOnly]
	private NativeArray<CellIndex> cells;

	[ReadOnly]
	public NativeArray<GridCell> Links;

	[ReadOnly]
	private int vertexOffset;

	[ReadOnly]
	private int indexOffset;

	[ReadOnly]
	private float3 origin;

	[ReadOnly]
	private quaternion orientation;

	[ReadOnly]
	private float3 scale;

	/// <summary>
	/// With safety checks off, each index must write only its own range of vertices and indices.
	/// Otherwise parallel runs corrupt the mesh silently.
	/// </summary>
	[NativeDisableContainerSafetyRestriction]
	private NativeArray<float3> vertices;

	[NativeDisableContainerSafetyRestriction]
	private NativeArray<float3> normals;

	[NativeDisableContainerSafetyRestriction]
	private NativeArray<float4> colors;

	[NativeDisableContainerSafetyRestriction]
	private NativeArray<float4> tangents;

	[NativeDisableContainerSafetyRestriction]
	private NativeArray<float2> uvs;

	[NativeDisableContainerSafetyRestriction]
	private NativeArray<int> indices;

	/// <summary>
	/// This overload takes a uniform float scale, while the one below takes a per-axis float3.
	/// </summary>
	public ParticleUpdateJob(BatchScheduler scheduler, MeshBuffers meshBuffers, float3 origin, quaternion orientation, float scale, int vertexOffset = 0, int indexOffset = 0) : this()
	{
	}

	/// <summary>
	/// Defaults of zero start writing at the beginning of the mesh buffers. Pass offsets to append
	/// after data that is already there.
	/// </summary>
	public ParticleUpdateJob(WorkBuffers workBuffers, MeshBuffers meshBuffers, float3 origin, quaternion orientation, float3 scale, int vertexOffset = 0, int indexOffset = 0) : this()
	{
	}

	private float3 TransformPoint(float3 point, Matrix4x4 matrix)
	{
		return default(float3);
	}

	private float3x3 Multiply(float3x3 left, float3x3 right)
	{
		return default(float3x3);
	}

	private float Blend(float size, float weight)
	{
		return 0f;
	}

	/// <summary>
	/// Must not depend on the order in which indices run.
	/// </summary>
	public void Execute(int index)
	{
	}

	private void WriteVertex(int vertexIndex, float3 position, float3 normal, float3 tangent, float weight, bool flip)
	{
	}

	private void EmitCell(ObjectPose pose, float3 offset, float3x3 basis, float size, int column, int row, int layer, float weight)
	{
	}

	/// <summary>
	/// Both counters are passed by ref, so each call continues where the previous one stopped.
	/// </summary>
	private void EmitFace(ref int vertexIndex, ref int indexIndex, ObjectPose pose, float3 offset, float3x3 basis, bool flip, float size, int start, int end, int layer)
	{
	}
}
