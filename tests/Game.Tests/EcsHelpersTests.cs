using Unity.Collections;
using Unity.Entities;
using Unity.Jobs;
using UnityEngine;
using Xunit;

public class EcsHelpersTests
{
	[DisableAutoCreation]
	public class CountingSystem : Unity.Entities.SystemBase
	{
		public int Updates;

		protected override void OnUpdate()
		{
			Updates++;
		}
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

		new CollectComponentsJob<IntValueData> { ComponentLookup = manager.GetComponentDataFromEntity<IntValueData>(true), Entities = entities, Output = output }.Schedule().Complete();
		new CopyCommandsJob { Entities = entities, CommandBuffer = commands, ComponentType = typeof(FloatValueData) }.Schedule().Complete();
		commands.Playback(manager);

		Assert.Equal(new[] { 10, 20, 30 }, new[] { output[0].Value, output[1].Value, output[2].Value });
		Assert.Equal(3, output.Length);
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
		group.Update();
		Assert.Equal(0, system.Updates);

		EngineHost.Boot();
		group.Update();
		Assert.Equal(1, system.Updates);
	}
}
