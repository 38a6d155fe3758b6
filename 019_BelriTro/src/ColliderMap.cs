/*
 * Wraps a dictionary that holds one collider per key and exposes lookup, removal, clearing and the
 * live entries.
 */
using System.Collections.Generic;

/// <summary>
/// The collider kept for each key.
/// </summary>
public sealed class ColliderMap<TKey, TCollider> where TCollider : class
{
	private readonly Dictionary<TKey, TCollider> colliders = new Dictionary<TKey, TCollider>();

	public int Count => colliders.Count;

	public IEnumerable<KeyValuePair<TKey, TCollider>> Entries => colliders;

	public bool TryGetValue(TKey key, out TCollider collider)
	{
		return colliders.TryGetValue(key, out collider);
	}

	public void Add(TKey key, TCollider collider)
	{
		// Throws on a key that is already present rather than replacing its collider, so call
		// Remove first to swap one.
		colliders.Add(key, collider);
	}

	public bool Remove(TKey key)
	{
		return colliders.Remove(key);
	}

	public void Clear()
	{
		colliders.Clear();
	}
}
