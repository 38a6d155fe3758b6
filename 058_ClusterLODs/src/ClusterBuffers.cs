/*
 * Owns the native buffers for a set of clusters and runs ClusterJob over them to collect visible
 * cell indices in ScratchIndices. BuildCells waits on BatchHandle, runs the job with
 * camera-derived limits, then hands the indices to the source. UpdateTransform and ApplySettings
 * run the job at once on the calling thread with fixed limits. IsBuilt guards every operation, and
 * Dispose clears it so that a second Dispose does nothing.
 */
using System;
using BelriTro;
using Unity.Collections;
using Unity.Jobs;
using Unity.Mathematics;
using UnityEngine;

public class ClusterBuffers : IDisposable
{
	public bool IsBuilt { get; private set; }

	/// <summary>
	/// Takes the cells and each cell's bounding sphere (centre and radius, by cell index) and owns
	/// them from then on; Dispose frees them.
	/// </summary>
	public ClusterBuffers(NativeList<ClusterCell> cells, NativeArray<float3> centers, NativeArray<float> radii)
	{
		this.Cells = cells;
		this.Centers = centers;
		this.Radii = radii;
		this.ScratchIndices = new NativeList<int>(Allocator.Persistent);
		this.IsBuilt = true;
	}

	public void BuildCells(CellSource source, NativeList<ClusterCell> cells, float distance)
	{
		if (!this.IsBuilt)
		{
			return;
		}
		// The distance is reduced slightly, floored at 0 and later capped at 140: 200 gives 140,
		// and 0.0002 gives 0.
		float value = Mathf.Max(distance - 0.0005f, 0f);
		this.ScratchIndices.Clear();
		// Scheduling after BatchHandle and completing at once means ScratchIndices is filled
		// before ApplyVisibility reads it.
		new ClusterJob(this, source.Camera.Position, true, Mathf.Min(value, 140f), source.Camera.FieldOfView, 50f).Schedule(this.BatchHandle).Complete();
		source.ApplyVisibility(this.ScratchIndices);
	}

	public void UpdateTransform(Transform target, bool cull)
	{
		if (this.IsBuilt)
		{
			// ScratchIndices is not cleared here, so new indices are appended to what it already
			// holds.
			new ClusterJob(this, target.position, cull, 0.1f, 60f, 50f).Run<ClusterJob>();
		}
	}

	public void ApplySettings(ClusterGroup2 group, bool enabled)
	{
		if (this.IsBuilt)
		{
			new ClusterJob(this, group.Renderer.transform.position, enabled, 0.1f, 60f, 50f).Run<ClusterJob>();
		}
	}

	public void Dispose()
	{
		if (this.IsBuilt)
		{
			this.Positions.Dispose();
			this.VisibleIndices.Dispose();
			this.ScratchIndices.Dispose();
			this.Cells.Dispose();
			this.CellLookup.DisposeSafety(true);
			this.Centers.DisposeSafety(true);
			this.Radii.DisposeSafety(true);
			this.IsBuilt = false;
			GC.SuppressFinalize(this);
		}
	}

	public void ResetState()
	{
		this.BatchHandle.Complete();
	}

	public NativeList<float3> Positions;

	public NativeList<int> VisibleIndices;

	public NativeList<int> ScratchIndices;

	public NativeList<ClusterCell> Cells;

	public NativeArray<int> CellLookup;

	public NativeArray<float3> Centers;

	public NativeArray<float> Radii;

	public JobHandle BatchHandle;
}
