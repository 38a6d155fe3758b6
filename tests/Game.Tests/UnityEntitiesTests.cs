using System.Linq;
using Unity.Collections;
using Unity.Entities;
using Xunit;

public class UnityEntitiesTests
{
	[DisableAutoCreation]
	public class ChangedValuesSystem : Unity.Entities.SystemBase
	{
		public int[] Changed;

		private EntityQuery query;

		protected override void OnCreate()
		{
			query = GetEntityQuery(typeof(IntValueData));
		}

		protected override void OnUpdate()
		{
			var filter = EntityManager.ChunkFilterAnyChanged<IntValueData, FloatValueData>();
			using NativeArray<IntValueData> values = query.UseInJob().ToComponentDataArray(EntityManager.GetComponentTypeHandle<IntValueData>(true), filter, Allocator.Temp);
			Changed = values.Select(v => v.Value).ToArray();
		}
	}

	[Fact]
	public void ChangeFilterPassesOnlyChunksWrittenSince()
	{
		using var world = new Unity.Entities.World("Changes");
		EntityManager manager = world.EntityManager;
		var system = world.GetOrCreateSystem<ChangedValuesSystem>();
		Entity plain = manager.CreateEntity(typeof(IntValueData));
		Entity both = manager.CreateEntity(typeof(IntValueData), typeof(FloatValueData));
		manager.SetComponentData(plain, IntValueData.FromInt(1));
		manager.SetComponentData(both, IntValueData.FromInt(2));

		system.Update();
		Assert.Equal(new[] { 1, 2 }, system.Changed.OrderBy(v => v));

		world.GetOrCreateSystem<SimulationSystemGroup>().Update();
		manager.SetComponentData(both, IntValueData.FromInt(5));
		system.Update();
		Assert.Equal(new[] { 5 }, system.Changed);

		system.Update();
		Assert.Empty(system.Changed);
	}

	[Fact]
	public void CopyIntoAnotherWorldGivesEqualEntitiesWithRemappedReferences()
	{
		using var source = new Unity.Entities.World("Source");
		using var destination = new Unity.Entities.World("Destination");
		destination.EntityManager.CreateEntity(typeof(IntValueData));
		EntityManager manager = source.EntityManager;
		Entity[] originals = Enumerable.Range(0, 3).Select(_ => manager.CreateEntity(typeof(IntValueData), typeof(ParentEntityData))).ToArray();
		for (int i = 0; i < originals.Length; i++)
		{
			manager.SetComponentData(originals[i], IntValueData.FromInt(100 + i));
			manager.SetComponentData(originals[i], new ParentEntityData { Parent = originals[0] });
		}

		destination.EntityManager.CopyEntitiesFrom(manager, manager.CreateEntityQuery(typeof(IntValueData)), out NativeArray<Entity> sources, out NativeArray<Entity> copies);

		Assert.Equal(3, copies.Length);
		for (int i = 0; i < copies.Length; i++)
		{
			Assert.Equal(manager.GetComponentData<IntValueData>(sources[i]).Value, destination.EntityManager.GetComponentData<IntValueData>(copies[i]).Value);
			Assert.Equal(copies[System.Array.IndexOf(sources.ToArray(), originals[0])], destination.EntityManager.GetComponentData<ParentEntityData>(copies[i]).Parent);
			Assert.True(destination.EntityManager.HasComponent<PropSubscena.EntityCopiedTag>(copies[i]));
		}
		sources.Dispose();
		copies.Dispose();
	}
}
