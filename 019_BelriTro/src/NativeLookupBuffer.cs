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

	public ReplicationState Handle => default(ReplicationState);

	/// <summary>
	/// An unseen entity key gets the next sequential slot; slots are never reused here, so
	/// nextIndex and count grow together.
	/// </summary>
	public bool TryMap(EntityKey entityKey, BindingKey bindingKey)
	{
		if (!indices.TryGetValue(entityKey, out var item))
		{
			item = nextIndex;
			indexList.Add(item);
			indices.Add(entityKey, item);
			nextIndex++;
			count++;
		}

		// Flips the slot's used bit and returns the new state: true on the first call for a key,
		// false on the second, alternating after that.
		bool value = !usedBits.IsSet(item);
		usedBits.Set(item, value);
		return value;
	}

	public void InitReferences(ReferenceRegistry references)
	{
	}

	public void LoadKeys(NativeArray<EntityKey> keys)
	{
	}

	public void WriteKeys(EntityKey entityKey, System.Span<BindingKey> keys, bool append)
	{
	}

	public void Dispose()
	{
	}
}
