/*
 * Checks three object-model value types without a running world: PackedHandle's bit layout and
 * serialization round trip, LocalIdBuffer's resolution of entities through an ObjectRegistry, and
 * GameObjectBatch's pairing of objects with indices.
 */
using System.Linq;
using BelriTro.Components;
using Unity.Collections;
using Unity.Entities;
using UnityEngine;
using Xunit;

public class ObjectModelTests
{
	[Fact]
	public void PackedHandleKeepsIndexInTheLowBitsAndRoundTrips()
	{
		var handle = new PackedHandle(5, 2);
		var buffer = new byte[4];
		var writer = new SerializationWriter(buffer);
		handle.Write(ref writer);

		var raw = new SerializationReader(buffer).ReadUInt();
		var reader = new SerializationReader(buffer);
		var read = default(PackedHandle);
		read.Read(ref reader);

		// Index 5 sits in the low bits and version 2 in the top byte: 2 << 24 | 5 = 0x02000005,
		// and Tag is that value with the index removed, 0x02000000.
		Assert.Equal(0x02000005u, raw);
		Assert.Equal(5u, handle.Index);
		Assert.Equal(2u, handle.Version);
		Assert.Equal(0x02000000u, handle.Tag);
		Assert.Equal(handle, read);
	}

	[Fact]
	public void LocalIdBufferResolvesItsEntitiesThroughTheRegistry()
	{
		using var world = new Unity.Entities.World("Registry");
		using var registry = new ObjectRegistry();
		var entities = new NativeArray<Entity>(3, Allocator.Temp);
		for (int i = 0; i < 3; i++)
		{
			entities[i] = world.EntityManager.CreateEntity(ComponentType.ReadWrite<ClampData>());
		}

		var buffer = new LocalIdBuffer(registry, entities);
		var resolved = buffer.Entities;

		// Three entities get three distinct local ids, and both enumeration and Entities give the
		// entities back in creation order.
		Assert.Equal(3, buffer.LocalIds.Distinct().Count());
		Assert.Equal(entities.ToArray(), buffer.Select(handle => handle.Entity).ToArray());
		Assert.Equal(entities.ToArray(), resolved.ToArray());
		Assert.Equal(buffer.LocalIds[1], registry.GetLocalId(entities[1]));
		// Entities returns its own array, so it is disposed separately from the buffer and the
		// source array.
		resolved.Dispose();
		buffer.Dispose();
		entities.Dispose();
	}

	[Fact]
	public void GameObjectBatchPairsEachObjectWithItsIndex()
	{
		var first = new GameObject("first");
		var second = new GameObject("second");
		var batch = new GameObjectBatch(new[] { new ObjectSource(), new ObjectSource() }, new[] { first, second }, new[] { 4, 7, 9 }, 2);

		Assert.True(batch.HasItems);
		Assert.Equal(2, batch.Count);
		Assert.Equal(new[] { first, second }, batch.GameObjects);
		// Only the first Count indices are paired: with two objects and a count of 2, the index 9
		// is left out.
		Assert.Equal(new[] { (first, 4), (second, 7) }, batch.PairWithIndices());
	}
}
