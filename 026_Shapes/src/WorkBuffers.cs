/*
 * Groups what ParticleUpdateJob reads in its work-buffer form. The emitter list, cells and links
 * are made here with one capacity and allocator, while the samples are passed in by the caller.
 * Dispose frees only the three containers built here.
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

public struct WorkBuffers : IDisposable
{
	public NativeList<ObjectPose> EmitterList;

	public NativeArray<OutputItem> Samples;

	public NativeArray<CellIndex> Cells;

	public NativeArray<GridCell> Links;

	/// <summary>
	/// The emitter list gets capacity as room but starts empty, whereas cells and links are created
	/// with length capacity.
	/// </summary>
	public WorkBuffers(NativeArray<OutputItem> samples, int capacity = 1, Allocator allocator = Allocator.TempJob) : this()
	{
		this.Samples = samples;
		this.EmitterList = new NativeList<ObjectPose>(capacity, allocator);
		this.Cells = new NativeArray<CellIndex>(capacity, allocator);
		this.Links = new NativeArray<GridCell>(capacity, allocator);
	}

	/// <summary>
	/// Frees what the constructor made; the samples belong to the caller.
	/// </summary>
	public void Dispose()
	{
		this.EmitterList.Dispose();
		this.Cells.Dispose();
		this.Links.Dispose();
	}
}
