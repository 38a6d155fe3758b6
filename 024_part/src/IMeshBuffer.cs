/*
 * Disposable mesh container identified by a Hash128 key, exposing positions, normals, tangents,
 * indices, UVs and colors as Unity NativeArrays, alongside count, capacity, vertex, index and
 * instance totals, a validity flag and an Execute method.
 */
using System;
using UnityEngine;
using UnityEngine.Rendering;
using Unity.Collections;
using Unity.Mathematics;

public interface IMeshBuffer : IDisposable
{
	// Properties
	Hash128 Key { get; }

	int Count { get; }

	int Capacity { get; }

	NativeArray<float3> Positions { get; }

	NativeArray<float3> Normals { get; }

	NativeArray<float4> Tangents { get; }

	NativeArray<int> Indices { get; }

	NativeArray<float2> UVs { get; }

	NativeArray<float4> Colors { get; }

	int VertexCount { get; }

	int IndexCount { get; }

	int InstanceCount { get; }

	bool IsValid { get; }

	// Methods
	void Execute();
}
