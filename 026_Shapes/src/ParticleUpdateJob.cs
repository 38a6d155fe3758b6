/*
 * Turns each cell index into a cube mesh written into shared output buffers. The job looks up the
 * cell's pose by its slot and combines the job's origin, orientation and scale with that pose. It
 * then emits six quads through EmitFace and WriteVertex. Cells come either from a scheduler's cell
 * list or from a work-buffer cell array, depending on which constructor built the job, and both
 * constructors set the output through SetOutput. Each index fills a fixed range of 24 vertices and
 * 36 indices, so the output buffers must be sized for the count the job is scheduled with.
 */
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Jobs;
using Unity.Mathematics;
using Unity.Profiling;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.Rendering;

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
	/// Scheduler form: cells come from the scheduler's cell list, and the single scale is spread to
	/// all three axes.
	/// </summary>
	public ParticleUpdateJob(BatchScheduler scheduler, MeshBuffers meshBuffers, float3 origin, quaternion orientation, float scale, int vertexOffset = 0, int indexOffset = 0) : this()
	{
		this.emitterList = scheduler.EmitterList;
		this.cellList = scheduler.CellList;
		this.SetOutput(meshBuffers, origin, orientation, new float3(scale), vertexOffset, indexOffset);
	}

	/// <summary>
	/// Work-buffer form: cellList stays default, so Execute reads the cells array instead, and the
	/// scale is given per axis.
	/// </summary>
	public ParticleUpdateJob(WorkBuffers workBuffers, MeshBuffers meshBuffers, float3 origin, quaternion orientation, float3 scale, int vertexOffset = 0, int indexOffset = 0) : this()
	{
		this.emitterList = workBuffers.EmitterList;
		this.samples = workBuffers.Samples;
		this.cells = workBuffers.Cells;
		this.Links = workBuffers.Links;
		this.SetOutput(meshBuffers, origin, orientation, scale, vertexOffset, indexOffset);
	}

	private void SetOutput(MeshBuffers meshBuffers, float3 origin, quaternion orientation, float3 scale, int vertexOffset, int indexOffset)
	{
		this.vertices = meshBuffers.Positions;
		this.normals = meshBuffers.Normals;
		this.colors = meshBuffers.Colors;
		this.tangents = meshBuffers.Tangents;
		this.uvs = meshBuffers.UVs;
		this.indices = meshBuffers.Indices;
		this.origin = origin;
		this.orientation = orientation;
		this.scale = scale;
		this.vertexOffset = vertexOffset;
		this.indexOffset = indexOffset;
	}

	private float3 TransformPoint(float3 point, Matrix4x4 matrix)
	{
		return default(float3);
	}

	/// <summary>
	/// Builds left times right one column at a time, so right is applied first and left second.
	/// </summary>
	private float3x3 Multiply(float3x3 left, float3x3 right)
	{
		return new float3x3(math.mul(left, right.c0), math.mul(left, right.c1), math.mul(left, right.c2));
	}

	private float Blend(float size, float weight)
	{
		return 0f;
	}

	/// <summary>
	/// Must not depend on the order in which indices run.
	/// Cell index becomes a unit cube (scaled per axis) at its column, row and layer in its pose's
	/// space: 24 vertices and 36 indices, written at vertexOffset + 24 * index and indexOffset + 36 * index.
	/// </summary>
	public void Execute(int index)
	{
		// A default cell list reports not created, which is how jobs from the work-buffer
		// constructor fall back to the cells array.
		CellIndex cell = this.cellList.IsCreated ? this.cellList[index] : this.cells[index];
		// Slot must be a valid index into the emitter list.
		ObjectPose pose = this.emitterList[cell.Slot];
		float3x3 orientationMatrix = new float3x3(this.orientation);
		// The basis columns are the pose's axes turned by the job orientation, and each column is
		// then scaled by its own axis of scale.
		float3x3 basis = this.Multiply(orientationMatrix, new float3x3(pose.Rotation));
		basis = new float3x3(basis.c0 * this.scale.x, basis.c1 * this.scale.y, basis.c2 * this.scale.z);
		// Cell (2, 0, 1) with identity rotations, unit scale and zero origin lands at
		// pose.Position + (2, 0, 1). This point is the cube's near corner.
		float3 offset = this.origin + math.mul(orientationMatrix, pose.Position * this.scale) + math.mul(basis, new float3(cell.Column, cell.Row, cell.Layer));
		// 24 is six faces of four vertices, and 36 is six faces of two triangles. Index 3 with
		// zero offsets starts at vertex 72 and index 108.
		int vertexIndex = this.vertexOffset + index * 24;
		int indexIndex = this.indexOffset + index * 36;
		// Axis 0 spans c1 and c2 and faces along c0, and so on round the axes. The two calls give
		// that pair's near and far faces.
		for (int axis = 0; axis < 3; axis++)
		{
			this.EmitFace(ref vertexIndex, ref indexIndex, pose, offset, basis, false, 1f, (axis + 1) % 3, (axis + 2) % 3, cell.Layer);
			this.EmitFace(ref vertexIndex, ref indexIndex, pose, offset, basis, true, 1f, (axis + 1) % 3, (axis + 2) % 3, cell.Layer);
		}
	}

	/// <summary>
	/// The vertex's UV is its corner of the face (the four vertices of a face come in order).
	/// </summary>
	private void WriteVertex(int vertexIndex, float3 position, float3 normal, float3 tangent, float weight, bool flip)
	{
		// Counted from vertexOffset, where every face starts a multiple of four further on, so
		// corners run 0 to 3 in write order.
		int corner = (vertexIndex - this.vertexOffset) % 4;
		this.vertices[vertexIndex] = position;
		this.normals[vertexIndex] = normal;
		this.tangents[vertexIndex] = new float4(tangent.x, tangent.y, tangent.z, flip ? -1f : 1f);
		this.colors[vertexIndex] = new float4(1f, 1f, 1f, weight);
		// Corners 0, 1, 2 and 3 get UVs (0,0), (1,0), (1,1) and (0,1).
		this.uvs[vertexIndex] = new float2(corner == 1 || corner == 2 ? 1f : 0f, corner >= 2 ? 1f : 0f);
	}

	private void EmitCell(ObjectPose pose, float3 offset, float3x3 basis, float size, int column, int row, int layer, float weight)
	{
	}

	/// <summary>
	/// Both counters are passed by ref, so each call continues where the previous one stopped.
	/// The face is spanned by the basis columns start and end; the third column is its normal, and
	/// flip puts it on the cube's near side with the normal and winding turned over.
	/// </summary>
	private void EmitFace(ref int vertexIndex, ref int indexIndex, ObjectPose pose, float3 offset, float3x3 basis, bool flip, float size, int start, int end, int layer)
	{
		// Axis numbers 0, 1 and 2 sum to 3, so this yields the one axis that is neither start nor
		// end.
		int across = 3 - start - end;
		float3 u = (start == 0 ? basis.c0 : start == 1 ? basis.c1 : basis.c2) * size;
		float3 v = (end == 0 ? basis.c0 : end == 1 ? basis.c1 : basis.c2) * size;
		float3 w = (across == 0 ? basis.c0 : across == 1 ? basis.c1 : basis.c2) * size;
		// The unflipped face sits one w further out, so the pair of calls covers both ends of the
		// cube along that axis.
		float3 corner = flip ? offset : offset + w;
		float3 normal = math.normalize(flip ? w * -1f : w);
		int first = vertexIndex;
		this.WriteVertex(vertexIndex++, corner, normal, u, pose.Weight, flip);
		this.WriteVertex(vertexIndex++, corner + u, normal, u, pose.Weight, flip);
		this.WriteVertex(vertexIndex++, corner + u + v, normal, u, pose.Weight, flip);
		this.WriteVertex(vertexIndex++, corner + v, normal, u, pose.Weight, flip);
		// Unflipped triangles are (0,1,2) and (0,2,3). Flipped ones are (0,2,1) and (0,3,2), the
		// same quad wound the other way.
		this.indices[indexIndex++] = first;
		this.indices[indexIndex++] = flip ? first + 2 : first + 1;
		this.indices[indexIndex++] = flip ? first + 1 : first + 2;
		this.indices[indexIndex++] = first;
		this.indices[indexIndex++] = flip ? first + 3 : first + 2;
		this.indices[indexIndex++] = flip ? first + 2 : first + 3;
	}
}
