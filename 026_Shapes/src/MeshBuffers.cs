using System;
using Unity.Collections;
using Unity.Mathematics;

/// <summary>
/// The vertex and index data of one mesh being built by jobs (the shape of 024's IMeshBuffer). The
/// lists are sized up front, so jobs write each vertex and index at its own place.
/// </summary>
public class MeshBuffers : IDisposable
{
	public NativeList<float3> Positions;

	public NativeList<float3> Normals;

	public NativeList<float4> Tangents;

	public NativeList<float4> Colors;

	public NativeList<float2> UVs;

	public NativeList<int> Indices;

	public MeshBuffers(int vertexCount, int indexCount, Allocator allocator)
	{
		Positions = new NativeList<float3>(vertexCount, allocator);
		Normals = new NativeList<float3>(vertexCount, allocator);
		Tangents = new NativeList<float4>(vertexCount, allocator);
		Colors = new NativeList<float4>(vertexCount, allocator);
		UVs = new NativeList<float2>(vertexCount, allocator);
		Indices = new NativeList<int>(indexCount, allocator);
		Positions.Resize(vertexCount, NativeArrayOptions.ClearMemory);
		Normals.Resize(vertexCount, NativeArrayOptions.ClearMemory);
		Tangents.Resize(vertexCount, NativeArrayOptions.ClearMemory);
		Colors.Resize(vertexCount, NativeArrayOptions.ClearMemory);
		UVs.Resize(vertexCount, NativeArrayOptions.ClearMemory);
		Indices.Resize(indexCount, NativeArrayOptions.ClearMemory);
	}

	public int VertexCount => Positions.Length;

	public int IndexCount => Indices.Length;

	public bool IsValid => Positions.IsCreated && Indices.IsCreated;

	public void Dispose()
	{
		Positions.Dispose();
		Normals.Dispose();
		Tangents.Dispose();
		Colors.Dispose();
		UVs.Dispose();
		Indices.Dispose();
	}
}
