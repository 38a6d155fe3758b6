/*
 * Tests the job scheduler and component subscriptions on the game's own World type. Two systems
 * are linked by their declared input and output types, and a config entity points a float value at
 * the root entity. One Schedule and Complete pass must run the systems in dependency order and put
 * the config value on its owner. A query processor's matches are also counted on a separate Unity
 * Entities world. A second test checks that a subscription fires on changes only while active.
 */
using System.Linq;
using Unity.Entities;
using Unity.Jobs;
using Xunit;

public class JobSchedulerTests
{
	private struct Speed
	{
		public float Value;
	}

	private struct Distance
	{
		public float Value;
	}

	// Declared before its writer, so only the scheduler's ordering runs the writer first.
	[SystemOptions]
	private sealed class DistanceSystem : SystemBase
	{
		protected override TypeInfo[] InputTypes => new[] { TypeInfo.Of<Speed>() };

		protected override TypeInfo[] OutputTypes => new[] { TypeInfo.Of<Distance>() };

		public override void Execute(ExecutionContext context, World world, EntityRef root, JobHandle jobHandle)
		{
			// Doubles the Speed that SpeedSystem writes, so the later assertion expects 3 * 2 = 6.
			WriteComponent(world, root.Entity, new Distance { Value = ReadComponent<Speed>(world, root.Entity).Value * 2 });
		}
	}

	[SystemOptions]
	private sealed class SpeedSystem : SystemBase
	{
		protected override TypeInfo[] InputTypes => new TypeInfo[0];

		protected override TypeInfo[] OutputTypes => new[] { TypeInfo.Of<Speed>() };

		public override void Execute(ExecutionContext context, World world, EntityRef root, JobHandle jobHandle)
		{
			WriteComponent(world, root.Entity, new Speed { Value = 3 });
		}
	}

	[Fact]
	public void SchedulerRunsWriterBeforeReaderAndProcessorsApplyConfigValues()
	{
		var world = new World();
		Entity root = world.CreateEntity();
		Entity config = world.CreateEntity();
		world.SetComponent(config, new ComponentConfig { ComponentType = typeof(float), Label = "scale", Owner = root });
		world.SetComponent(config, 2.5f);
		var scheduler = new JobScheduler(new EntityRef(world, root), null);

		// Complete must follow Schedule, and the world is only read after both.
		scheduler.Schedule();
		scheduler.Complete();

		// 6 comes from Speed 3, written by SpeedSystem and doubled by DistanceSystem.
		Assert.Equal(6f, world.GetComponent<Distance>(root).Value);
		// The float stored on the config entity ends up on the entity named as its Owner.
		Assert.Equal(2.5f, world.GetComponent<float>(root));

		using var entities = new Unity.Entities.World("Matches");
		for (int i = 0; i < 3; i++)
		{
			entities.EntityManager.CreateEntity(typeof(IntValueData));
		}
		entities.EntityManager.CreateEntity(typeof(FloatValueData));
		// Three of the four entities carry IntValueData, so 3 match. Single also requires the
		// scheduler to hold exactly one QueryProcessor.
		Assert.Equal(3, scheduler.Handlers.OfType<QueryProcessor>().Single().CountMatches(entities.EntityManager.CreateEntityQuery(typeof(IntValueData))));
	}

	[Fact]
	public void SubscriptionRaisesChangedUntilDisposed()
	{
		var world = new World();
		Entity target = world.CreateEntity();
		Entity config = world.CreateEntity();
		world.SetComponent(config, new ComponentConfig { ComponentType = typeof(Speed), Label = "speed", Owner = target });
		int changes = 0;
		// Watches the Speed component on the entity the config names as Owner.
		var subscription = new Subscription(world, config);
		subscription.Changed += () => changes++;

		// Only this write, before Dispose, counts. The write after Dispose must not raise Changed,
		// hence 1.
		world.SetComponent(target, new Speed { Value = 1 });
		subscription.Dispose();
		world.SetComponent(target, new Speed { Value = 2 });

		Assert.Equal(1, changes);
		// The label comes from the config and stays readable after Dispose.
		Assert.Equal("speed", subscription.Label);
		Assert.False(subscription.IsActive);
	}
}
