/*
 * Maps binding keys to item handles: Store fills the map, TryGet reads it, and InitReferences
 * fetches the ComponentLoader from the reference registry.
 */
using System.Collections.Generic;
using System.Diagnostics;

internal sealed class KeyedValueStore : IslandBufferHandle, IColliderRegistry, IReferenceInitializer
{
	private readonly Dictionary<BindingKey, ItemHandle> items = new();

	private ComponentLoader componentLoader;

	public void Update()
	{
	}

	public void InitReferences(ReferenceRegistry references)
	{
		componentLoader = references.GetService<ComponentLoader>();
	}

	public void Store(BindingKey key, System.Type type, ItemHandle item)
	{
		CheckType(key, type);
		// Dictionary.Add throws on a duplicate key, so each key can be stored only once.
		items.Add(key, item);
	}

	public bool TryGet(BindingKey key, out ItemHandle item)
	{
		return items.TryGetValue(key, out item);
	}

	/// <summary>
	/// Calls to CheckType are removed unless BELRITRO_DEBUG_FINDHANDLER is defined.
	/// </summary>
	[Conditional("BELRITRO_DEBUG_FINDHANDLER")]
	private void CheckType(BindingKey key, System.Type type)
	{
	}
}
