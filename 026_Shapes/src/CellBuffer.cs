/*
 * Holds a list of cell indices and an optional simulation payload, and Dispose frees both.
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

public class CellBuffer : IDisposable
{
	public NativeList<CellIndex> CellList { get; private set; }

	public SimulationData Payload { get; private set; }

	public void Dispose()
	{
		this.CellList.Dispose();
		// The payload may be null, so it is disposed only when present.
		this.Payload?.Dispose();
	}
}
