/*
 * Gives each entity key a stable int slot in persistent native containers and uses a bit array to
 * track which slots are marked used. Slots are handed out in order from nextIndex and recorded in
 * both the hash map and indexList. TryMap and LoadKeys create slots, and WriteKeys can clear a
 * slot's used bit before remapping it. InitReferences must run before any mapping call, since it
 * allocates the containers, and Dispose frees them.
 */
using System;
using Unity.Collections;

internal sealed class NativeLookupBuffer : ArchetypeBuffer, IReferenceInitializer, System.IDisposable
{
	private NativeBitArray usedBits;

	private NativeHashMap<EntityKey, int> indices;

	private NativeList<int> indexList;

	private int nextIndex = 0;

	private int count = 0;

	[Inject]
	private ComponentLoader componentLoader = default(ComponentLoader);

	[Inject]
	private BufferHandle bufferHandle = default(BufferHandle);

	public bool IsCreated
	{
		get
		{
			return usedBits.IsCreated;
		}
		set
		{
		}
	}

	public ReplicationState Handle => bufferHandle != null ? bufferHandle.State : default(ReplicationState);

	public bool TryMap(EntityKey entityKey, BindingKey bindingKey)
	{
		// An unknown key takes the next free slot, so slots stay dense and in arrival order.
		if (!indices.TryGetValue(entityKey, out var item))
		{
			item = nextIndex;
			indexList.Add(item);
			indices.Add(entityKey, item);
			nextIndex++;
			count++;
		}

		// Marks the slot used; true only on the call that marked it.
		if (item >= usedBits.Length)
		{
			GrowBits(item + 1);
		}
		bool value = !usedBits.IsSet(item);
		usedBits.Set(item, true);
		return value;
	}

	public void InitReferences(ReferenceRegistry references)
	{
		if (!IsCreated)
		{
			// The initial capacity is 64 for each container; GrowBits enlarges the bit array
			// later.
			usedBits = new NativeBitArray(64, Allocator.Persistent);
			indices = new NativeHashMap<EntityKey, int>(64, Allocator.Persistent);
			indexList = new NativeList<int>(64, Allocator.Persistent);
		}
	}

	/// <summary>
	/// Gives each key a slot (its used bit unset) unless it has one.
	/// </summary>
	public void LoadKeys(NativeArray<EntityKey> keys)
	{
		foreach (EntityKey key in keys)
		{
			if (!indices.ContainsKey(key))
			{
				indexList.Add(nextIndex);
				indices.Add(key, nextIndex);
				nextIndex++;
				count++;
			}
		}
	}

	/// <summary>
	/// Maps the entity key for each binding key; without append, its slot is first marked unused.
	/// </summary>
	public void WriteKeys(EntityKey entityKey, System.Span<BindingKey> keys, bool append)
	{
		// Clearing the bit first makes the next TryMap for this entity report true again.
		if (!append && indices.TryGetValue(entityKey, out int item) && item < usedBits.Length)
		{
			usedBits.Set(item, false);
		}
		foreach (BindingKey key in keys)
		{
			// All calls map the same entity key, so at most the first one can return true, and the
			// results are discarded.
			TryMap(entityKey, key);
		}
	}

	private void GrowBits(int length)
	{
		// The array at least doubles, so a 64-bit array that needs slot 64 grows to 128.
		var bits = new NativeBitArray(System.Math.Max(length, usedBits.Length * 2), Allocator.Persistent);
		for (int i = 0; i < usedBits.Length; i++)
		{
			// Existing used bits are copied before the old array is freed.
			bits.Set(i, usedBits.IsSet(i));
		}
		usedBits.Dispose();
		usedBits = bits;
	}

	public void Dispose()
	{
		// The guard avoids disposing containers that InitReferences never allocated.
		if (IsCreated)
		{
			usedBits.Dispose();
			indices.Dispose();
			indexList.Dispose();
		}
	}
}
