/*
 * Tests ECS helpers in their own worlds: jobs that gather components in entity order and queue
 * component adds, a system group that holds its systems back while the engine host is quit, a
 * component accessor that sees writes through version checks, an entity-array component check, a
 * type list validator, and a query iterator that converts values with a selector.
 */
using System;
using System.Collections.Generic;
using Unity.Collections;
using Unity.Entities;
using Unity.Jobs;
using UnityEngine;
using Xunit;

public class EcsHelpersTests
{
	/// <summary>
	/// Kept out of automatic world creation, so it runs only where the test adds it to a group.
	/// </summary>
	[DisableAutoCreation]
	public class CountingSystem : Unity.Entities.SystemBase
	{
		public int Updates;

		protected override void OnUpdate()
		{
			Updates++;
		}
	}

	private sealed class IntValueAccess : ComponentAccessBase
	{
		public override Type TargetType => typeof(IntValueData);

		public override int SortOrder => 0;

		/// <summary>
		/// Returns default for any type; the test relies only on the version checks.
		/// </summary>
		protected internal override T GetComponent<T>(Entity entity) => default;
	}

	private struct DoubleValue : IConverter<IntValueData, int>
	{
		/// <summary>
		/// Doubles the stored int, so 1, 2 and 3 become 2, 4 and 6.
		/// </summary>
		public int Convert(in IntValueData value) => value.Value * 2;
	}

	[Fact]
	public void JobsCollectComponentsInOrderAndQueueCommands()
	{
		using var world = new Unity.Entities.World("Jobs");
		EntityManager manager = world.EntityManager;
		foreach (int value in new[] { 10, 20, 30 })
		{
			manager.SetComponentData(manager.CreateEntity(typeof(IntValueData)), IntValueData.FromInt(value));
		}
		NativeArray<Entity> entities = manager.CreateEntityQuery(typeof(IntValueData)).ToEntityArray(Allocator.TempJob);
		var output = new NativeList<IntValueData>(Allocator.TempJob);
		var commands = new EntityCommandBuffer(Allocator.TempJob);

		// Copies each entity's component into output in the order of entities.
		new CollectComponentsJob<IntValueData> { ComponentLookup = manager.GetComponentDataFromEntity<IntValueData>(true), Entities = entities, Output = output }.Schedule().Complete();
		// Queues an add of FloatValueData for each entity; nothing changes until Playback.
		new CopyCommandsJob { Entities = entities, CommandBuffer = commands, ComponentType = typeof(FloatValueData) }.Schedule().Complete();
		commands.Playback(manager);

		Assert.Equal(new[] { 10, 20, 30 }, new[] { output[0].Value, output[1].Value, output[2].Value });
		Assert.Equal(3, output.Length);
		// True because every entity in the array now has the component.
		Assert.True(entities.HasComponent<FloatValueData>(manager));
		entities.Dispose();
		output.Dispose();
	}

	[Fact]
	public void GroupThatShouldNotUpdateHoldsItsSystemsBack()
	{
		using var world = new Unity.Entities.World("Groups");
		var group = world.GetOrCreateSystem<DamageSystemGroup>();
		var system = world.GetOrCreateSystem<CountingSystem>();
		group.AddSystemToUpdateList(system);

		EngineHost.Quit();
		// While quit, updating the group does not update its system.
		group.Update();
		Assert.Equal(0, system.Updates);

		EngineHost.Boot();
		group.Update();
		Assert.Equal(1, system.Updates);
	}

	[Fact]
	public void AccessorSeesWritesAndEntityArraysTheirComponents()
	{
		using var world = new Unity.Entities.World("Access");
		EntityManager manager = world.EntityManager;
		Entity entity = manager.CreateEntity(typeof(IntValueData));
		Entity bare = manager.CreateEntity(typeof(FloatValueData));
		var access = new IntValueAccess();
		access.Initialize(manager);
		(uint, uint) versions = access.GetChunkIndex(entity);

		// The pair's first item is the entity's version.
		Assert.Equal((uint)entity.Version, versions.Item1);
		// Nothing has changed since the versions were taken, so there is no match yet.
		Assert.False(access.TryMatch(entity, versions));
		world.GetOrCreateSystem<SimulationSystemGroup>().Update();
		manager.SetComponentData(entity, IntValueData.FromInt(7));
		// A world update followed by a write to the component makes the versions match.
		Assert.True(access.TryMatch(entity, versions));

		var entities = new NativeArray<Entity>(2, Allocator.Temp);
		entities[0] = entity;
		entities[1] = bare;
		// bare lacks IntValueData, so the whole array reports false.
		Assert.False(entities.HasComponent<IntValueData>(manager));
		entities.Dispose();

		var types = new List<Type> { typeof(IntValueData), typeof(FloatValueData) };
		TypeSetValidator.ValidateTypes(types);
		TypeSetValidator.ValidateTypes(null);
		// ValidateTypes empties the list it is given and accepts null.
		Assert.Empty(types);
	}

	[Fact]
	public void ParallelQueryYieldsEachConvertedValueWithItsIndex()
	{
		using var world = new Unity.Entities.World("Query");
		EntityManager manager = world.EntityManager;
		foreach (int value in new[] { 1, 2, 3 })
		{
			manager.SetComponentData(manager.CreateEntity(typeof(IntValueData)), IntValueData.FromInt(value));
		}
		using NativeArray<IntValueData> values = manager.CreateEntityQuery(typeof(IntValueData)).ToComponentDataArray<IntValueData>(Allocator.Temp);

		var iterator = values.AsQuery().WithValue<int>().WithSelector<DoubleValue>().CreateIterator();
		// Advance returns a moved iterator and leaves this one in place, since the loop below
		// still starts at index 0; two steps land on the value 4.
		var second = iterator.Advance().Advance();
		var seen = new List<(int, int, int)>();
		while (iterator.MoveNext())
		{
			// Each item carries its converted value, its index and the total count.
			seen.Add((iterator.ValueWithSource.Value, iterator.Source.Index, iterator.Source.Count));
		}

		Assert.Equal(new[] { (2, 0, 3), (4, 1, 3), (6, 2, 3) }, seen);
		Assert.Equal(4, second.Value);
	}
}
