/*
 * A plain value naming one cell by column, row and layer, plus a slot that ParticleUpdateJob uses
 * to pick the cell's pose from the emitter list.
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

public struct CellIndex
{
	public int Column;

	public int Row;

	public int Layer;

	public int Slot;

	public CellIndex(int column, int row, int layer, int slot) : this()
	{
		Column = column;
		Row = row;
		Layer = layer;
		Slot = slot;
	}
}
