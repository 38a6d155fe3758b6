using System;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Jobs;
using BelriTro.Components;

/// <summary>
/// Not created automatically by the world; something must create and update this system explicitly.
/// </summary>
[DisableAutoCreation]
public class SplineEntitySystem : GameSystemBase
{
	protected override void OnCreate()
	{
	}

	protected override void OnUpdate()
	{
	}

	/// <summary>
	/// Overload taking an async array; the array must be ready before the returned handle's jobs
	/// read it.
	/// </summary>
	private JobHandle ScheduleJobs(NativeArrayAsync<Entity> entities, int count, JobHandle dependency)
	{
		return default(JobHandle);
	}

	/// <summary>
	/// The dependency defaults to an empty handle, so callers that pass none get jobs with no prior
	/// dependency.
	/// </summary>
	private JobHandle ScheduleJobs(NativeArray<Entity> entities, int count, JobHandle dependency = default(JobHandle))
	{
		return default(JobHandle);
	}

	private NativeArrayAsync<Entity> GetEntitiesAsync(EntityQuery query)
	{
		return default(NativeArrayAsync<Entity>);
	}

	private ValueTuple<NativeListAsync<Entity>, NativeListAsync<Entity>> SplitEntities(NativeArrayAsync<Entity> entities)
	{
		return default(ValueTuple<NativeListAsync<Entity>, NativeListAsync<Entity>>);
	}

	private void CollectRoots(out NativeArray<Entity> entities)
	{
		entities = default(NativeArray<Entity>);
	}

	private void CheckEntities(NativeList<Entity> entities)
	{
	}

	private void CheckEntities(NativeArray<Entity> entities)
	{
	}

	private void CompleteJobs()
	{
	}

	private static void LogCounts(int pointCount, int rootCount, int changedCount)
	{
	}

	/// <summary>
	/// Static, so it sees only the passed points and lookups and no system state.
	/// </summary>
	private static SplineMeshData BuildMeshData(NativeArray<Entity> points, ComponentDataFromEntity<SplinePointPositionData> positionLookup, ComponentDataFromEntity<SplinePointScaleData> scaleLookup)
	{
		return default(SplineMeshData);
	}

	private static readonly LogChannel Log;

	private EntityQuery pointQuery;

	private EntityQuery parentQuery;

	private EntityQuery rootQuery;

	private EntityQuery meshQuery;

	/// <summary>
	/// Burst-compiled, so the job body may use only blittable data and native containers, not
	/// managed objects.
	/// </summary>
	[BurstCompile]
	private struct ParallelPointJob : IJobFor
	{
		public void Execute(int index)
		{
		}

		[ReadOnly]
		public NativeArray<Entity> Entities;

		[ReadOnly]
		public ComponentDataFromEntity<SplinePointParentData> ParentLookup;

		[ReadOnly]
		public ComponentDataFromEntity<SplineMeshData> PointLookup;

		/// <summary>
		/// Parallel writers only append; order across iterations is not stable, so readers must not
		/// rely on output order.
		/// </summary>
		[WriteOnly]
		public NativeHashSet<Entity>.ParallelWriter ResultSet;

		[WriteOnly]
		public NativeList<Entity>.ParallelWriter ListOutput;

		[WriteOnly]
		public NativeList<Entity>.ParallelWriter ScaleOutput;
	}

	[BurstCompile]
	private struct ApplyScaleJob : IJobFor
	{
		public void Execute(int index)
		{
		}

		/// <summary>
		/// Read-only inputs let the job scheduler run iterations in parallel without write
		/// conflicts on these containers.
		/// </summary>
		[ReadOnly]
		public NativeArray<Entity> Roots;

		[ReadOnly]
		public BufferFromEntity<LinkedEntityGroup> LinkedGroups;

		[ReadOnly]
		public ComponentDataFromEntity<SplinePointPositionData> PositionLookup;

		[ReadOnly]
		public ComponentDataFromEntity<SplinePointScaleData> ScaleLookup;

		/// <summary>
		/// Parallel writes through this lookup are allowed, so each index must write only entities
		/// no other index writes, or results race.
		/// </summary>
		[NativeDisableParallelForRestriction]
		[NativeDisableContainerSafetyRestriction]
		public ComponentDataFromEntity<SplineMeshData> OutputLookup;
	}
}
