/*
 * Picks the cells visible from an origin by testing each cell's bounding sphere, appending the
 * indices that pass to ScratchIndices. The constructor copies the buffers in from ClusterBuffers.
 */
using Unity.Burst;
using Unity.Collections;
using Unity.Jobs;
using Unity.Mathematics;
using UnityEngine;

[BurstCompile]
public struct ClusterJob : IJob
{
	public ClusterJob(ClusterBuffers buffers, Vector3 origin, bool cull, float minDistance, float fieldOfView, float verticalLimit)
	{
		this.Positions = buffers.Positions;
		this.VisibleIndices = buffers.VisibleIndices;
		this.Cells = buffers.Cells;
		this.CellLookup = buffers.CellLookup;
		this.Origin = origin;
		this.Centers = buffers.Centers;
		this.Radii = buffers.Radii;
		this.MinDistance = minDistance;
		this.Cull = cull;
		this.FieldOfView = fieldOfView;
		this.VerticalLimit = verticalLimit;
		this.ScratchIndices = buffers.ScratchIndices;
	}

	public void Execute()
	{
		int num = 0;
		for (int i = 0; i < this.Cells.Length; i = checked(i + 1))
		{
			if (!this.Cull)
			{
				this.ScratchIndices.Add(num);
			}
			else
			{
				float3 offset = this.Centers[num] - this.Origin;
				float length = math.length(offset);
				// A sphere whose nearest surface is within MinDistance is kept, whatever its
				// direction.
				if (length - this.Radii[num] <= this.MinDistance)
				{
					this.ScratchIndices.Add(num);
				}
				else
				{
					// Yaw is measured from world +X in the XZ plane and pitch is the elevation,
					// both in degrees. An offset of (10, 0, 0) gives 0 and 0 and is kept; (0, 0,
					// 10) gives a yaw of 90 and fails a FieldOfView of 60.
					float yaw = math.atan2(offset.z, offset.x) * 57.29578f;
					// The clamp keeps rounding from pushing the ratio outside the range asin
					// accepts.
					float pitch = math.asin(math.clamp(offset.y / length, -1f, 1f)) * 57.29578f;
					if (math.abs(yaw) <= this.FieldOfView && math.abs(pitch) <= this.VerticalLimit)
					{
						this.ScratchIndices.Add(num);
					}
				}
			}
			num = checked(num + 1);
		}
	}

	[ReadOnly]
	private NativeList<float3> Positions;

	[ReadOnly]
	public NativeList<int> VisibleIndices;

	[ReadOnly]
	private NativeList<ClusterCell> Cells;

	[ReadOnly]
	private NativeArray<int> CellLookup;

	[ReadOnly]
	private float3 Origin;

	[ReadOnly]
	private NativeArray<float3> Centers;

	[ReadOnly]
	private NativeArray<float> Radii;

	[ReadOnly]
	private bool Cull;

	[ReadOnly]
	private float MinDistance;

	[ReadOnly]
	private float FieldOfView;

	[ReadOnly]
	private float VerticalLimit;

	/// <summary>
	/// This is the only field the job writes, and the job never clears it.
	/// </summary>
	private NativeList<int> ScratchIndices;
}
