using System;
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
/// Owns native containers, so it must be disposed or their memory leaks.
/// </summary>
public class SimulationData : IDisposable
{
	public NativeList<float3> Positions;

	public NativeArray<float3> Velocities;

	public NativeArray<int> Indices;

	public NativeArray<float4> Colors;

	public NativeArray<float4> Rotations;

	public NativeArray<float4> Planes;

	public NativeList<float3> Forces;

	/// <summary>
	/// A NativeList can grow, unlike the fixed-length NativeArray fields above.
	/// </summary>
	public NativeList<int> ActiveIndices;

	public int ParticleCount
	{
		get
		{
			return 0;
		}
	}

	public int FrameCount
	{
		get
		{
			return 0;
		}
	}

	public int LiveCount
	{
		get
		{
			return 0;
		}
	}

	public virtual void Dispose()
	{
	}

	/// <summary>
	/// The source must not be disposed before this call.
	/// </summary>
	public void CopyFrom(SimulationData source)
	{
	}

	private void Allocate()
	{
	}

	private void Release()
	{
	}
}
