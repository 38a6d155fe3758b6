/*
 * Tests three keyed containers: a value store used through its key interface, a per-entity
 * component lookup with a fallback value, and a collection that merges the component types of
 * several chunk layouts.
 */
using System.Collections.Generic;
using Unity.Entities;
using Xunit;

public class KeyedStoreTests
{
	[Fact]
	public void ValueAddedToKeyedStoreIsFoundByKeyAndUpdatedInPlace()
	{
		var changes = new List<string>();
		IKeyedStore<string> store = new ValueStore<string, int>("scores");
		// Each change event records the key with its old and new value. A newly added key prints
		// an empty old value, as in "a:->1".
		store.KeyChanged += (string key, in ComponentHandle before, in ComponentHandle after) => changes.Add(key + ":" + before.Value + "->" + after.Value);

		Assert.True(store.TryAdd("a", 1));
		// A second TryAdd for an existing key fails, keeps the first value and records no event.
		Assert.False(store.TryAdd("a", 5));
		Assert.True(store.TryGetValue("a", out int found));
		Assert.Equal(1, found);
		Assert.True(store.TryUpdate("a", 2));
		// TryUpdate only changes existing keys, yet Set adds "b" anyway and records it.
		Assert.False(store.TryUpdate("b", 3));
		store.Set("b", new ComponentValue(3));

		Assert.Equal(2, store.GetValue<string, int>("a"));
		Assert.Equal(new[] { "a:->1", "a:1->2", "b:->3" }, changes);
		Assert.Equal(new ComponentKey(typeof(int), "a"), ComponentKeyOf<int>.ToComponentKey(new ComponentKeyOf<int>(typeof(int), "a")));
	}

	[Fact]
	public void ComponentLookupGivesTheDefaultForAnEntityWithoutTheComponent()
	{
		var lookup = new ComponentLookup<float>("speed");
		var moving = new Entity { Index = 1, Version = 1 };
		lookup.TryAdd(moving, 4f);

		Assert.Equal(4f, lookup.GetComponentOr(moving, -1f));
		// Entity 2 was never added, so the given default -1 comes back.
		Assert.Equal(-1f, lookup.GetComponentOr(new Entity { Index = 2, Version = 1 }, -1f));
		Assert.True(lookup.HasComponent(moving, 0f));
	}

	[Fact]
	public void EntityItemCollectionEnumeratesEachComponentTypeOnce()
	{
		var layouts = new[]
		{
			new ChunkLayout(typeof(Entity), 16, ComponentType.ReadWrite<int>(), ComponentType.ReadWrite<float>()),
			new ChunkLayout(typeof(Entity), 16, ComponentType.ReadWrite<float>(), ComponentType.ReadWrite<bool>()),
		};

		var items = new EntityItemCollection(layouts);

		// float is in both layouts but is listed once, in first-seen order: int, float, bool.
		Assert.Equal(new[] { ComponentType.ReadWrite<int>(), ComponentType.ReadWrite<float>(), ComponentType.ReadWrite<bool>() }, new List<ComponentType>(items));
		Assert.Equal(3, items.Count);
		Assert.Equal(ComponentType.ReadWrite<bool>(), items[2]);
	}
}
