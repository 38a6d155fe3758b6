/*
 * Keeps one pool entry per prefab, keyed by the original component passed in. Acquire and Prefill
 * look up or create a TypedPoolEntry and hand the taking or filling to it. Release never names the
 * prefab: it finds the owning entry through the PooledObject marker that each entry adds to its
 * instances. Clear resets entries, which destroys their idle instances, and then forgets them.
 * Instantiation counts are kept per prefab name, and only while stats are enabled.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BelriTro.Core.Pools;

public class ObjectPool : MonoBehaviour
{
	private readonly Dictionary<Component, PooledEntry> _entries = new Dictionary<Component, PooledEntry>();

	private readonly Dictionary<string, int> _instantiations = new Dictionary<string, int>();

	private bool _statsEnabled;

	public T Acquire<T>(T original, Action<Component> withNewlySpawnedInstance = null) where T : Component
	{
		return (T)GetOrCreateEntry(original).Take(withNewlySpawnedInstance);
	}

	public bool Release<T>(T go) where T : Component
	{
		if (go == null)
		{
			return false;
		}
		PooledObject pooledObject = go.GetComponent<PooledObject>();
		if (pooledObject != null && pooledObject.PoolEntry != null)
		{
			return pooledObject.PoolEntry.TryReturn(go);
		}
		// An object with no marker, or with a marker that has no entry, is neither pooled nor
		// destroyed; the caller only gets false.
		Debug.LogWarning("<color=cyan>[ObjectPool]</color> Released object does not belong to a pool: <color=yellow>'" + go.name + "'</color>", go);
		return false;
	}

	public void Prefill<T>(T original, int prefillCount, Action<Component> newlySpawnedInstanceAction = null) where T : Component
	{
		GetOrCreateEntry(original).Populate(prefillCount, newlySpawnedInstanceAction);
	}

	public bool Exists<T>(T original) where T : Component
	{
		if (_entries.TryGetValue(original, out var value))
		{
			// An entry whose original has since been destroyed counts as absent.
			return value.PooledComponent != null;
		}
		return false;
	}

	public void Clear<T>(T original) where T : Component
	{
		if (_entries.TryGetValue(original, out var value))
		{
			value.Reset();
			_entries.Remove(original);
		}
	}

	public void Clear()
	{
		foreach (PooledEntry value in _entries.Values)
		{
			value.Reset();
		}
		_entries.Clear();
	}

	private PooledEntry GetOrCreateEntry<T>(T original) where T : Component
	{
		// A stale entry whose original was destroyed is not reused; a new entry overwrites it in
		// the dictionary below.
		if (_entries.TryGetValue(original, out var value) && value.PooledComponent != null)
		{
			return value;
		}
		GameObject gameObject = original.gameObject;
		// This only warns; the entry is created either way.
		if (gameObject.GetComponentInChildren<ObjectPoolPreFill>() != null)
		{
			Debug.LogWarning(string.Format("{0}Spawning pooled object with attached {1}. Its prefill settings may be ignored.{2}", "<color=yellow>", "ObjectPoolPreFill", "</color>"), gameObject);
		}
		TypedPoolEntry<T> entry = new TypedPoolEntry<T>(original, this);
		_entries[original] = entry;
		return entry;
	}

	/// <summary>
	/// While stats are enabled, counts and logs each instance made of the named prefab.
	/// </summary>
	public void TrackInstantiation(string name)
	{
		if (!_statsEnabled)
		{
			return;
		}
		// A name not seen yet leaves count at 0, so the first instance logs 1, the second 2.
		_instantiations.TryGetValue(name, out int count);
		_instantiations[name] = ++count;
		Debug.Log($"<color=cyan>[ObjectPool]</color> Instantiated <color=yellow>'{name}'</color> {count} times");
	}

	public void EnableStats(bool enable)
	{
		_statsEnabled = enable;
	}

	public void ResetStats()
	{
		_instantiations.Clear();
	}
}
