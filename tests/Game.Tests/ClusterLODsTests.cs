/*
 * Checks the cluster LOD parts: culling cells against a camera, the grid-merging mesh job, and the
 * LOD renderer that picks a level by viewer distance and rebuilds for a new group. It also checks
 * the job queue that runs jobs one at a time and the job tracker that finishes or aborts jobs.
 * Native containers use the persistent allocator and are disposed by hand; tests that use
 * GameObjects boot the engine host and advance it with EngineHost.Tick.
 */
using System.Collections.Generic;
using System.Linq;
using BelriTro.ClusterLODs;
using Unity.Collections;
using Unity.Jobs;
using Unity.Mathematics;
using UnityEngine;
using Xunit;

public class ClusterLODsTests
{
	[Fact]
	public void CullingKeepsOnlyTheCellInViewEachTime()
	{
		NativeList<ClusterCell> cells = new NativeList<ClusterCell>(Allocator.Persistent);
		cells.Add(new ClusterCell(0, 0, 5, 0));
		cells.Add(new ClusterCell(0, 0, -50, 0));
		NativeArray<float3> centers = new NativeArray<float3>(2, Allocator.Persistent);
		centers[0] = new float3(5f, 0f, 0f);
		centers[1] = new float3(-50f, 0f, 0f);
		NativeArray<float> radii = new NativeArray<float>(2, Allocator.Persistent);
		radii[0] = 1f;
		radii[1] = 1f;
		ClusterBuffers buffers = new ClusterBuffers(cells, centers, radii);
		// Cell 0 is centred at x 5 and cell 1 at x -50, both with radius 1; the camera at the
		// origin with a 60 degree view is expected to keep only cell 0.
		CellSource source = new CellSource { Camera = new CellSource.CameraState { Position = Vector3.zero, FieldOfView = 60f } };

		buffers.BuildCells(source, cells, 0.1f);
		// Building twice checks that the second pass leaves VisibleCells holding cell 0 once, not
		// twice.
		buffers.BuildCells(source, cells, 0.1f);

		Assert.Equal(new[] { 0 }, source.VisibleCells);
		buffers.Dispose();
		// After Dispose the buffers report that they are no longer built.
		Assert.False(buffers.IsBuilt);
	}

	[Fact]
	public void MeshJobMergesPointsOnAGridAndDropsCollapsedTriangles()
	{
		NativeList<float3> points = new NativeList<float3>(Allocator.Persistent);
		foreach (float3 point in new[] { new float3(0.1f, 0f, 0f), new float3(0.2f, 0.3f, 0f), new float3(1.5f, 0f, 0f), new float3(0.15f, 0.1f, 0f), new float3(1.6f, 0.2f, 0f), new float3(1.5f, 1.5f, 0f) })
		{
			points.Add(point);
		}
		CellSource source = new CellSource { Vertices = new NativeList<float3>(Allocator.Persistent), Indices = new NativeList<int>(Allocator.Persistent) };
		NativeMultiHashMap<int, int> map = new NativeMultiHashMap<int, int>(6, Allocator.Persistent);
		NativeArray<int> merged = new NativeArray<int>(6, Allocator.Persistent);

		// With cell size 1 from the origin, points 0, 1 and 3 fall in cell (0, 0), points 2 and 4
		// in (1, 0) and point 5 in (1, 1), so merged reads 0, 0, 1, 0, 1, 2 and each cell keeps
		// its first point as its vertex; triangle 0 to 2 becomes 0, 0, 1 and is dropped, triangle
		// 3 to 5 becomes 0, 1, 2 and stays.
		new ClusterMeshJob(source, points, map, merged, Vector3.zero, 1f).Schedule().Complete();

		Assert.Equal(new[] { new float3(0.1f, 0f, 0f), new float3(1.5f, 0f, 0f), new float3(1.5f, 1.5f, 0f) }, source.Vertices.AsArray());
		Assert.Equal(new[] { 0, 0, 1, 0, 1, 2 }, merged);
		Assert.Equal(new[] { 0, 1, 2 }, source.Indices.AsArray());
		points.Dispose();
		source.Vertices.Dispose();
		source.Indices.Dispose();
		map.Dispose();
		merged.Dispose();
	}

	[Fact]
	public void LodRendererShowsTheLevelOfTheViewersDistance()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		GameObject cluster = new GameObject("Cluster");
		MeshFilter filter = cluster.AddComponent<MeshFilter>();
		cluster.AddComponent<MeshRenderer>();
		ClusterGroup2 group = new ClusterGroup2 { Levels = { new Mesh(), new Mesh(), new Mesh() } };
		ClusterMeshRenderer lod = ClusterMeshRenderer.Create(group, null, filter, new ClusterQuery { MinDistance = 0f, MaxDistance = 90f }, LodCell.Detail);

		// UpdateVisibility returns false after the viewer moves to distance 10 and true after
		// distance 50, where the outline renderers hold only level 1's mesh.
		lod.UpdateClusterDistances(new Vector3(10f, 0f, 0f));
		Assert.False(lod.UpdateVisibility());
		lod.UpdateClusterDistances(new Vector3(50f, 0f, 0f));
		Assert.True(lod.UpdateVisibility());

		Assert.Equal(new[] { group.Levels[1] }, lod.GetOutlineRenderers().Select(renderer => renderer.GetComponent<MeshFilter>().sharedMesh));
		ClusterGroup2 coarser = new ClusterGroup2 { Levels = { new Mesh(), new Mesh() } };
		// Passing the existing renderer to Create returns that same object; after a tick the
		// cluster has one child, Cluster LOD1, holding the second mesh of the new two-level group.
		Assert.Same(lod, ClusterMeshRenderer.Create(coarser, lod, filter, new ClusterQuery { MinDistance = 0f, MaxDistance = 90f }, LodCell.Detail));
		EngineHost.Tick();
		Assert.Equal(new[] { "Cluster LOD1" }, cluster.transform.Cast<Transform>().Select(child => child.name));
		Assert.Same(coarser.Levels[1], cluster.transform.GetChild(0).GetComponent<MeshFilter>().sharedMesh);
	}

	[Fact]
	public void QueueRunsJobsOneAtATimeInOrderAndDropsARemovedOne()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		GameObject holder = new GameObject("Jobs");
		JobQueue queue = holder.AddComponent<JobQueue>();
		queue.ActiveScheduler = holder.AddComponent<JobTracker>();
		List<string> log = new List<string>();
		// Each job logs its start when the queue launches it and its end in ContinueWith; the
		// first added job starts at once while the rest wait.
		IJobChain Enqueue(string name) => queue.Add(() =>
		{
			log.Add("start " + name);
			return default(JobHandle);
		}).ContinueWith(() => log.Add("done " + name));

		Enqueue("a");
		Enqueue("b");
		IJobChain c = Enqueue("c");
		Enqueue("d");
		Assert.Equal(new[] { "start a" }, log);
		// Removing c before it starts drops it, so three ticks finish a, then b, then d, each
		// starting only after the one before is done.
		queue.Remove(c);
		for (int i = 0; i < 3; i++)
		{
			EngineHost.Tick();
		}

		Assert.Equal(new[] { "start a", "done a", "start b", "done b", "start d", "done d" }, log);
	}

	[Fact]
	public void TrackerFinishesACompletedJobOnceAndAbortsACancelledOne()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		JobTracker tracker = new GameObject("Tracker").AddComponent<JobTracker>();
		int completed = 0;
		int finished = 0;
		int aborted = 0;
		// Over three ticks the kept job runs OnComplete and OnFinish once each; the removed job
		// runs OnAbort and never its OnComplete, which would add 10.
		tracker.Add(default(JobHandle)).OnComplete(() => completed++).OnFinish(() => finished++);
		JobDependencies cancelled = tracker.Add(default(JobHandle)).OnComplete(() => completed += 10).OnAbort(() => aborted++);

		tracker.Remove(cancelled);
		for (int i = 0; i < 3; i++)
		{
			EngineHost.Tick();
		}

		Assert.Equal((1, 1, 1), (completed, finished, aborted));
	}
}
