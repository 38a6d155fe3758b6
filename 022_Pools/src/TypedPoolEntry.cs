/*
 * Pools instances of one original component in a FIFO queue of idle copies. Take dequeues until it
 * finds a live copy, or else instantiates one under the owning pool's transform, then activates it
 * and notifies its listener. TryReturn checks the exact type, notifies the listener as inactive
 * and queues the copy again. Populate creates copies ahead of time and deactivates them.
 * CreateInstance gives every copy a PooledObject that points back here, which is how
 * ObjectPool.Release finds this entry.
 */
using System;
using System.Collections.Generic;
using BelriTro.Core.Pools;
using UnityEngine;

public class TypedPoolEntry<T> : PooledEntry where T : Component
{
	private T _original;

	private ObjectPool _pool;

	private bool _hasListener;

	private Queue<T> _instances;

	public override Component PooledComponent => _original;

	public override string PrefabName => _original.name;

	public override int Count => _instances.Count;

	public TypedPoolEntry(T original, ObjectPool pool)
	{
		_original = original;
		_pool = pool;
		// Checked once, on the original; a listener added to copies later is never notified.
		_hasListener = original.GetComponentInChildren<IActiveStateListener>(includeInactive: true) != null;
		_instances = new Queue<T>(_hasListener ? 3 : 0);
	}

	public override void Populate(int count, Action<Component> onSpawned)
	{
		Debug.Assert(PooledComponent != null);
		int num = count;
		// A count of zero or less creates nothing; a count of 3 queues three inactive copies in
		// creation order.
		while (num > 0)
		{
			Debug.Log($"<color=cyan>[ObjectPool]</color> Pooling <color=red>{num}</color> new instance of object <color=yellow>'{PrefabName}'</color>");
			T val = CreateInstance();
			ReleaseComponent(val, active: false, _hasListener, setActive: true);
			_instances.Enqueue(val);
			num--;
			if (onSpawned != null)
			{
				// Here onSpawned runs after the copy is deactivated and queued; in Take it runs
				// before activation.
				onSpawned(val);
			}
		}
	}

	public override Component Take(Action<Component> onSpawned)
	{
		T val = null;
		// Copies destroyed while idle are dropped here, since Unity's == treats them as null.
		while (val == null && _instances.Count > 0)
		{
			val = _instances.Dequeue();
		}
		if (val == null)
		{
			Debug.Log($"<color=cyan>[ObjectPool]</color> Instantiating new instance of object <color=yellow>'{PrefabName}'</color>");
			val = CreateInstance();
			if (onSpawned != null)
			{
				onSpawned(val);
			}
		}
		ReleaseComponent(val, active: true, _hasListener, setActive: true);
		return val;
	}

	public override bool TryReturn(Component component)
	{
		// This only logs; the object is still checked and queued below.
		if (component.gameObject.activeSelf)
		{
			Debug.LogError("Released objects must be deactivated: " + PrefabName);
		}
		// Exact type match with the original, not with T: a prefilled entry's T is Component, yet
		// only instances of its prefab's component type come back.
		if (component.GetType() != _original.GetType())
		{
			return false;
		}
		T item = (T)component;
		// Contains is a linear scan over the idle copies.
		if (!_instances.Contains(item))
		{
			// setActive is left false, so the caller must deactivate the object before releasing
			// it.
			ReleaseComponent(item, active: false, _hasListener);
			_instances.Enqueue(item);
			return true;
		}
		Debug.LogError($"Pooled object '{PrefabName}' released multiple times!");
		// A duplicate release still returns true, so ObjectPool.Release reports it as a success.
		return true;
	}

	public override void Reset()
	{
		foreach (T item in _instances)
		{
			if (item == null)
			{
				continue;
			}
			Debug.Log($"<color=cyan>[ObjectPool]</color> Destroying pooled object: <color=yellow>'{item.gameObject.name}'</color>");
			// Only idle copies are destroyed, at the end of the frame; copies currently taken keep
			// their link to this entry.
			UnityEngine.Object.Destroy(item.gameObject);
		}
		_instances.Clear();
	}

	private T CreateInstance()
	{
		// Copies are parented under the pool's GameObject, so under GlobalPool they survive scene
		// loads.
		T val = UnityEngine.Object.Instantiate(_original, _pool.transform);
		_pool.TrackInstantiation(PrefabName);
		PooledObject pooledObject = val.GetComponent<PooledObject>();
		// The original may already carry a marker; reusing it avoids adding a second one.
		if (pooledObject == null)
		{
			pooledObject = val.gameObject.AddComponent<PooledObject>();
		}
		pooledObject.PoolEntry = this;
		return val;
	}
}
