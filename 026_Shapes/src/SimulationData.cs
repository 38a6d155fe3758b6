/*
 * Owns the simulation's native containers. Positions, forces and active indices sit in growable
 * lists, while velocities, indices, colours, rotations and planes sit in fixed arrays. The counts
 * are read straight from these containers. The particle and live counts fall to zero when their
 * list was never created. CopyFrom replaces everything with persistent copies of another
 * instance's containers. Dispose and CopyFrom both release through the same Release step.
 */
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

public class SimulationData : IDisposable
{
	public NativeList<float3> Positions;

	public NativeArray<float3> Velocities;

	public NativeArray<int> Indices;

	public NativeArray<float4> Colors;

	public NativeArray<float4> Rotations;

	public NativeArray<float4> Planes;

	public NativeList<float3> Forces;

	public NativeList<int> ActiveIndices;

	/// <summary>
	/// Zero when Positions was never created, rather than reading an uncreated list.
	/// </summary>
	public int ParticleCount
	{
		get
		{
			return this.Positions.IsCreated ? this.Positions.Length : 0;
		}
	}

	/// <summary>
	/// One frame (rotation) per particle.
	/// </summary>
	public int FrameCount
	{
		get
		{
			return this.Rotations.Length;
		}
	}

	public int LiveCount
	{
		get
		{
			return this.ActiveIndices.IsCreated ? this.ActiveIndices.Length : 0;
		}
	}

	public virtual void Dispose()
	{
		this.Release();
	}

	/// <summary>
	/// The source must not be disposed before this call.
	/// Frees what this data held, then holds its own copy of every container of the source.
	/// </summary>
	public void CopyFrom(SimulationData source)
	{
		// Releasing first keeps the old containers from being lost. Allocate then makes empty
		// lists, so the copies append from zero.
		this.Release();
		this.Allocate();
		CopyList(source.Positions, this.Positions);
		CopyList(source.Forces, this.Forces);
		CopyList(source.ActiveIndices, this.ActiveIndices);
		this.Velocities = CopyArray(source.Velocities);
		this.Indices = CopyArray(source.Indices);
		this.Colors = CopyArray(source.Colors);
		this.Rotations = CopyArray(source.Rotations);
		this.Planes = CopyArray(source.Planes);
	}

	private static void CopyList<T>(NativeList<T> source, NativeList<T> target) where T : struct
	{
		// An uncreated source list leaves the target empty.
		for (int i = 0; source.IsCreated && i < source.Length; i++)
		{
			target.Add(source[i]);
		}
	}

	private static NativeArray<T> CopyArray<T>(NativeArray<T> source) where T : struct
	{
		// An uncreated source array stays default here instead of being copied.
		return source.IsCreated ? new NativeArray<T>(source, Allocator.Persistent) : default(NativeArray<T>);
	}

	/// <summary>
	/// Makes the growable lists, empty.
	/// </summary>
	private void Allocate()
	{
		this.Positions = new NativeList<float3>(Allocator.Persistent);
		this.Forces = new NativeList<float3>(Allocator.Persistent);
		this.ActiveIndices = new NativeList<int>(Allocator.Persistent);
	}

	/// <summary>
	/// Shared by Dispose and CopyFrom, and covers all eight containers.
	/// </summary>
	private void Release()
	{
		this.Positions.Dispose();
		this.Velocities.Dispose();
		this.Indices.Dispose();
		this.Colors.Dispose();
		this.Rotations.Dispose();
		this.Planes.Dispose();
		this.Forces.Dispose();
		this.ActiveIndices.Dispose();
	}
}
