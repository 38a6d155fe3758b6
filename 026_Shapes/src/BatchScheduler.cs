using System;
using Unity.Collections;

/// <summary>
/// What the items of one batch hand to its build: a pose per item slot and the cells to emit, each
/// naming the slot of its item's pose. ParticleUpdateJob turns each cell into a cube of the mesh.
/// </summary>
public class BatchScheduler : IDisposable
{
	public NativeList<ObjectPose> EmitterList;

	public NativeList<CellIndex> CellList;

	public BatchScheduler(Allocator allocator)
	{
		EmitterList = new NativeList<ObjectPose>(allocator);
		CellList = new NativeList<CellIndex>(allocator);
	}

	public void Dispose()
	{
		EmitterList.Dispose();
		CellList.Dispose();
	}
}
