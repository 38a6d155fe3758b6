/*
 * Keeps the SplineMeshData of spawned splines current from their points. OnUpdate fetches all
 * point entities asynchronously. A parallel job then sorts them into points whose parent spline
 * already has SplineMeshData and orphans, and orphans are counted into a log line. A second
 * parallel job walks each spline root's LinkedEntityGroup and rewrites its point count, length and
 * bounds. All containers are TempJob allocations released at the end of OnUpdate, and the counts
 * are logged only when they change.
 */
using System;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Jobs;
using BelriTro.Components;
using Unity.Mathematics;

/// <summary>
/// Not created by the world on its own; SplineUpdateSystem gets or creates it and calls Update on
/// it.
/// </summary>
[DisableAutoCreation]
public class SplineEntitySystem : GameSystemBase
{
	protected override void OnCreate()
	{
		// Spline points are the entities carrying both a parent link and a position.
		pointQuery = GetEntityQuery(ComponentType.ReadOnly<SplinePointParentData>(), ComponentType.ReadOnly<SplinePointPositionData>());
		parentQuery = GetEntityQuery(ComponentType.ReadOnly<SplinePointParentData>());
		// Spline roots as SplineSpawnSystem shapes them: mesh data plus a LinkedEntityGroup
		// listing the root and its points.
		rootQuery = GetEntityQuery(ComponentType.ReadOnly<SplineMeshData>(), ComponentType.ReadOnly<LinkedEntityGroup>());
		meshQuery = GetEntityQuery(ComponentType.ReadOnly<SplineMeshData>());
	}

	/// <summary>
	/// Sorts the points into those of a spawned spline and orphans, then rebuilds the mesh data of
	/// every spawned spline from its linked points.
	/// </summary>
	protected override void OnUpdate()
	{
		NativeArrayAsync<Entity> points = GetEntitiesAsync(pointQuery);
		(NativeListAsync<Entity> linked, NativeListAsync<Entity> orphans) = SplitEntities(points);
		// Completing the orphans list waits for the split job, so the count read here is final.
		CheckEntities(orphans.Complete());
		CollectRoots(out NativeArray<Entity> roots);
		// Scheduled with no dependency and completed at once, so every root's mesh data is written
		// before the roots array is disposed below.
		ScheduleJobs(roots, roots.Length).Complete();
		CompleteJobs();
		LogCounts(points.Length, roots.Length, linked.Length);
		roots.Dispose();
		linked.Dispose();
		orphans.Dispose();
		points.Dispose();
	}

	private JobHandle ScheduleJobs(NativeArrayAsync<Entity> entities, int count, JobHandle dependency)
	{
		return ScheduleJobs(entities.Array, count, JobHandle.CombineDependencies(dependency, entities.Handle));
	}

	private JobHandle ScheduleJobs(NativeArray<Entity> entities, int count, JobHandle dependency = default(JobHandle))
	{
		// One job index per root, in batches of 16.
		return new ApplyScaleJob
		{
			Roots = entities,
			LinkedGroups = GetBufferFromEntity<LinkedEntityGroup>(true),
			PositionLookup = GetComponentDataFromEntity<SplinePointPositionData>(true),
			ScaleLookup = GetComponentDataFromEntity<SplinePointScaleData>(true),
			OutputLookup = GetComponentDataFromEntity<SplineMeshData>()
		}.ScheduleParallel(count, 16, dependency);
	}

	private NativeArrayAsync<Entity> GetEntitiesAsync(EntityQuery query)
	{
		return query.ToEntityArrayAsync(Allocator.TempJob);
	}

	/// <summary>
	/// The points whose spline is spawned (has SplineMeshData), and the others.
	/// </summary>
	private ValueTuple<NativeListAsync<Entity>, NativeListAsync<Entity>> SplitEntities(NativeArrayAsync<Entity> entities)
	{
		// Each point lands in exactly one of the two lists, so a capacity of entities.Length
		// guarantees the job's AddNoResize calls never overflow.
		var splines = new NativeHashSet<Entity>(entities.Length, Allocator.TempJob);
		var linked = new NativeList<Entity>(entities.Length, Allocator.TempJob);
		var orphans = new NativeList<Entity>(entities.Length, Allocator.TempJob);
		// Depends on entities.Handle, so the job starts only after the async entity array is
		// filled.
		JobHandle handle = new ParallelPointJob
		{
			Entities = entities.Array,
			ParentLookup = GetComponentDataFromEntity<SplinePointParentData>(true),
			PointLookup = GetComponentDataFromEntity<SplineMeshData>(true),
			ResultSet = splines.AsParallelWriter(),
			ListOutput = linked.AsParallelWriter(),
			ScaleOutput = orphans.AsParallelWriter()
		}.ScheduleParallel(entities.Length, 64, entities.Handle);
		splines.Dispose();
		// Both lists share the split job's handle, so completing either waits for the same job.
		return (linked.AsAsync(handle), orphans.AsAsync(handle));
	}

	private void CollectRoots(out NativeArray<Entity> entities)
	{
		entities = rootQuery.ToEntityArray(Allocator.TempJob);
	}

	private void CheckEntities(NativeList<Entity> entities)
	{
		CheckEntities(entities.AsArray());
	}

	/// <summary>
	/// Points whose spline is not spawned are logged.
	/// </summary>
	private void CheckEntities(NativeArray<Entity> entities)
	{
		if (entities.Length > 0)
		{
			UnityEngine.Debug.Log(Log.FormatPrefix(entities.Length + " spline points have no spawned spline"));
		}
	}

	private void CompleteJobs()
	{
		pointQuery.CompleteDependency();
		meshQuery.CompleteDependency();
	}

	/// <summary>
	/// Logs the counts when they differ from the last ones logged.
	/// </summary>
	private static void LogCounts(int pointCount, int rootCount, int changedCount)
	{
		string counts = $"{pointCount} points, {rootCount} splines, {changedCount} linked points";
		// Only a changed line is logged. Example: two updates that both give "5 points, 2 splines,
		// 5 linked points" log once.
		if (counts != lastCounts)
		{
			lastCounts = counts;
			UnityEngine.Debug.Log(Log.FormatPrefix(counts));
		}
	}

	/// <summary>
	/// Starts as the text an empty world produces, so updates with no points log nothing.
	/// </summary>
	private static string lastCounts = "0 points, 0 splines, 0 linked points";

	/// <summary>
	/// Treats each point as a box of its scale (1 per axis when it has none) centred on its
	/// position. Bounds are the union of those boxes, and Length sums the distances between
	/// consecutive points. Example: points (0,0,0) and (3,4,0) without scale give bounds
	/// (-0.5,-0.5,-0.5) to (3.5,4.5,0.5) and length 5. With no points, PointCount, Length and
	/// bounds stay zero.
	/// </summary>
	private static SplineMeshData BuildMeshData(NativeArray<Entity> points, ComponentDataFromEntity<SplinePointPositionData> positionLookup, ComponentDataFromEntity<SplinePointScaleData> scaleLookup)
	{
		var data = new SplineMeshData { PointCount = points.Length };
		for (int i = 0; i < points.Length; i++)
		{
			float3 position = positionLookup[points[i]].localPosition;
			float3 half = (scaleLookup.HasComponent(points[i]) ? scaleLookup[points[i]].localScale : new float3(1f)) * 0.5f;
			float3 min = position - half;
			float3 max = position + half;
			// The first box seeds the bounds, so the union never includes the origin unless a box
			// does.
			if (i == 0)
			{
				data.BoundsMin = min;
				data.BoundsMax = max;
				continue;
			}
			float3 step = position - positionLookup[points[i - 1]].localPosition;
			data.Length += math.length(step);
			data.BoundsMin = new float3(Math.Min(data.BoundsMin.x, min.x), Math.Min(data.BoundsMin.y, min.y), Math.Min(data.BoundsMin.z, min.z));
			data.BoundsMax = new float3(Math.Max(data.BoundsMax.x, max.x), Math.Max(data.BoundsMax.y, max.y), Math.Max(data.BoundsMax.z, max.z));
		}
		return data;
	}

	private static readonly LogChannel Log = LogManager.GetOrAddTag(nameof(SplineEntitySystem));

	private EntityQuery pointQuery;

	private EntityQuery parentQuery;

	private EntityQuery rootQuery;

	private EntityQuery meshQuery;

	[BurstCompile]
	private struct ParallelPointJob : IJobFor
	{
		public void Execute(int index)
		{
			Entity point = Entities[index];
			// Every entity in the point query has a parent link, so the lookup indexer has a value
			// to read.
			Entity spline = ParentLookup[point].spline;
			if (PointLookup.HasComponent(spline))
			{
				// A set, so a spline with many points is recorded once.
				ResultSet.Add(spline);
				ListOutput.AddNoResize(point);
			}
			else
			{
				ScaleOutput.AddNoResize(point);
			}
		}

		[ReadOnly]
		public NativeArray<Entity> Entities;

		[ReadOnly]
		public ComponentDataFromEntity<SplinePointParentData> ParentLookup;

		[ReadOnly]
		public ComponentDataFromEntity<SplineMeshData> PointLookup;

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
		/// <summary>
		/// Rebuilds one spline's mesh data from the points linked to it (its own entry skipped).
		/// </summary>
		public void Execute(int index)
		{
			Entity root = Roots[index];
			DynamicBuffer<LinkedEntityGroup> group = LinkedGroups[root];
			var points = new NativeList<Entity>(group.Length, Allocator.Temp);
			for (int i = 0; i < group.Length; i++)
			{
				Entity point = group[i].Value;
				// The root's own entry is skipped, and so is any linked entity without a position,
				// which BuildMeshData could not read.
				if (point != root && PositionLookup.HasComponent(point))
				{
					points.Add(point);
				}
			}
			// Points keep the buffer's order, which is the order SplineSpawnSystem linked them, so
			// Length follows that order.
			OutputLookup[root] = BuildMeshData(points.AsArray(), PositionLookup, ScaleLookup);
			points.Dispose();
		}

		[ReadOnly]
		public NativeArray<Entity> Roots;

		[ReadOnly]
		public BufferFromEntity<LinkedEntityGroup> LinkedGroups;

		[ReadOnly]
		public ComponentDataFromEntity<SplinePointPositionData> PositionLookup;

		[ReadOnly]
		public ComponentDataFromEntity<SplinePointScaleData> ScaleLookup;

		/// <summary>
		/// Lets parallel indices write through the lookup; each index writes only its own root, and
		/// roots come from a query, so no two indices share an entity.
		/// </summary>
		[NativeDisableParallelForRestriction]
		[NativeDisableContainerSafetyRestriction]
		public ComponentDataFromEntity<SplineMeshData> OutputLookup;
	}
}
