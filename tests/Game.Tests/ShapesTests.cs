/*
 * Tests batched shape building. BatchedMeshRenderer groups items of one material into a MeshBatch
 * until adding more would exceed its vertex limit. Material properties set on the renderer carry
 * to renderers created later. TransformBatchJob moves vertices and projects UVs, CollisionJob
 * flags particles inside colliders, and the native buffer types copy data and dispose.
 */
using BelriTro.Core.Creation.Shapes;
using Unity.Collections;
using Unity.Jobs;
using Unity.Mathematics;
using UnityEngine;
using Xunit;

public class ShapesTests
{
	/// <summary>An item of unit cubes in a row, all on one pose.</summary>
	private sealed class CubeRow : IBatchItem
	{
		/// <summary>
		/// Number of cubes, which sets both the distance counts and the cells emitted.
		/// </summary>
		private readonly int cubes;

		public CubeRow(int cubes)
		{
			this.cubes = cubes;
		}

		/// <summary>
		/// A cube uses 24 vertices (6 faces × 4) and 36 indices (6 faces × 2 triangles × 3), and
		/// the batch sizes asserted below match these per-cube counts.
		/// </summary>
		public int GetNearDistance(DistanceBand band) => cubes * 24;

		public int GetFarDistance(DistanceBand band) => cubes * 36;

		/// <summary>
		/// Adds one identity pose and one cell per cube along x, each tagged with the given slot.
		/// </summary>
		public void ApplyBand(DistanceBand band, BatchScheduler scheduler, int slot = -1)
		{
			scheduler.EmitterList.Add(new ObjectPose { Rotation = quaternion.identity, Weight = 1f });
			for (int i = 0; i < cubes; i++)
			{
				scheduler.CellList.Add(new CellIndex(i, 0, 0, slot));
			}
		}
	}

	[Fact]
	public void ItemsOfOneMaterialShareABatchUnderTheVertexLimitAndRenderersTakeEarlierProperties()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		BatchedMeshRenderer shapes = new GameObject("Shapes").AddComponent<BatchedMeshRenderer>();
		int tint = Shader.PropertyToID("_Tint");
		Color red = new Color(1f, 0f, 0f, 1f);
		shapes.SetMaterialProperty(tint, red);
		Material material = new Material();

		MeshBatch first = shapes.AddToBatchedMesh(new CubeRow(10), material);
		Assert.Same(first, shapes.AddToBatchedMesh(new CubeRow(10), material));
		shapes.ForceUpdateBatchedMeshOnGPU();
		// Two rows of 10 cubes share one batch: 20 × 24 = 480 vertices and 20 × 36 = 720 indices.
		Assert.Equal((480, 720), (first.Mesh.vertexCount, first.Mesh.triangles.Length));

		// 2700 cubes add 64800 vertices, which the test expects to overflow the existing batch and
		// open a second one with its own renderer.
		MeshBatch second = shapes.AddToBatchedMesh(new CubeRow(2700), material);
		Assert.NotSame(first, second);
		Assert.Equal(2, shapes.Renderers.Count);
		// The second renderer still carries the tint set before it existed.
		MaterialPropertyBlock block = new MaterialPropertyBlock();
		shapes.Renderers[1].GetPropertyBlock(block);
		Assert.Equal(red, block.GetColor(tint));
	}

	[Fact]
	public void TransformJobMovesVerticesAndProjectsUvsAcrossTheTurnedNormal()
	{
		SimulationData simulation = new SimulationData { Positions = new NativeList<float3>(Allocator.Persistent) };
		simulation.Positions.Add(new float3(1f, 2f, 0f));
		MeshBuffers mesh = new MeshBuffers(1, 0, Allocator.Persistent);
		mesh.Normals[0] = new float3(0f, 1f, 0f);
		quaternion quarterTurnAboutZ = new quaternion(0f, 0f, 0.70710677f, 0.70710677f);

		// Trace: position (1, 2, 0) × 2 = (2, 4, 0), plus (10, 0, 0) and (0, 0, 5), gives (12, 4,
		// 5). The quarter turn about z takes the (0, 1, 0) normal to (-1, 0, 0), and the UV then
		// matches the moved position's (z, y) = (5, 4).
		new TransformBatchJob(simulation, default, mesh, 0, 1, 2f, new float3(10f, 0f, 0f), float3x3.identity, float3.zero, quarterTurnAboutZ, new float3(0f, 0f, 5f)).Schedule().Complete();

		Assert.Equal(new float3(12f, 4f, 5f), mesh.Positions[0]);
		Assert.Equal(new float2(5f, 4f), mesh.UVs[0]);
		simulation.Dispose();
		mesh.Dispose();
	}

	[Fact]
	public void CollisionJobFindsTheParticleInsideABox()
	{
		// The particle at x = 0.2 lies in the box at the origin, and the one at x = 5 lies well
		// outside it.
		MeshBuffers mesh = new MeshBuffers(2, 0, Allocator.Persistent);
		mesh.Positions[0] = new float3(0.2f, 0f, 0f);
		mesh.Positions[1] = new float3(5f, 0f, 0f);
		NativeList<ShapeCollider> colliders = new NativeList<ShapeCollider>(Allocator.Persistent);
		colliders.Add(new ShapeCollider(float3.zero, quaternion.identity, new float3(1f), ShapeCollider.ColliderShape.Box));
		ScratchBuffers scratch = new ScratchBuffers(2, Allocator.Persistent);

		new CollisionJob(mesh, 0.1f, 0, 2, colliders, default, default, scratch).Schedule(2, default).Complete();

		Assert.Equal((true, true), (scratch.Inside[0], scratch.Collided[0]));
		Assert.Equal((false, false), (scratch.Inside[1], scratch.Collided[1]));
		mesh.Dispose();
		colliders.Dispose();
		scratch.Dispose();
	}

	[Fact]
	public void BuffersCopyWhatTheSourceHeldAndDispose()
	{
		SimulationData source = new SimulationData
		{
			Positions = new NativeList<float3>(Allocator.Persistent),
			Velocities = new NativeArray<float3>(2, Allocator.Persistent)
		};
		source.Positions.Add(new float3(1f, 2f, 3f));
		source.Velocities[1] = new float3(0f, 1f, 0f);
		SimulationData copy = new SimulationData();
		copy.CopyFrom(source);
		source.Dispose();
		// The copy still holds the values after the source is disposed, so CopyFrom duplicates the
		// data rather than sharing it. ParticleCount follows the one added position.
		Assert.Equal((1, new float3(1f, 2f, 3f), new float3(0f, 1f, 0f)), (copy.ParticleCount, copy.Positions[0], copy.Velocities[1]));
		copy.Dispose();
		Assert.Equal(0, copy.ParticleCount);

		ContactBuffer contacts = new ContactBuffer { Records = new NativeArray<Bounds2D>(3, Allocator.Persistent), RecordIndices = new NativeArray<int>(3, Allocator.Persistent) };
		contacts.RecordIndices[2] = 7;
		ContactBuffer part = new ContactBuffer();
		// Copies 2 records starting at index 1, so the source's index 2 (value 7) becomes index 1
		// in part.
		part.CopyRange(contacts, 1, 2);
		contacts.Dispose();
		Assert.Equal((2, 7), (part.RecordCount, part.RecordIndices[1]));
		part.Dispose();
		// Disposing drops the capacity to 0.
		Assert.Equal(0, part.Capacity);
	}
}
