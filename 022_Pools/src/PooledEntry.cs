/*
 * Abstract base for one prefab's pool. Its helpers notify an instance's IActiveStateListener, and
 * can toggle its GameObject, when the instance is taken or returned.
 */
using System;
using UnityEngine;

public abstract class PooledEntry
{
	public interface IActiveStateListener
	{
		void OnActiveChanged(bool active);
	}

	public abstract Component PooledComponent { get; }

	public abstract string PrefabName { get; }

	public abstract int Count { get; }

	public abstract void Populate(int count, Action<Component> onSpawned);

	public abstract Component Take(Action<Component> onSpawned);

	public abstract bool TryReturn(Component component);

	public abstract void Reset();

	/// <summary>
	/// hasListener is supplied by the subclass so the child search is skipped for prefabs without a
	/// listener. When it is true, only the first listener found, inactive children included, is
	/// notified. The GameObject's own active flag changes only when setActive is true.
	/// </summary>
	protected void ReleaseComponent(Component component, bool active, bool hasListener, bool setActive = false)
	{
		if (component == null)
		{
			// A destroyed instance only logs an error; no listener is called and nothing is
			// toggled.
			Debug.LogError("Object pool entry is destroyed");
			return;
		}
		if (hasListener)
		{
			IActiveStateListener listener = component.gameObject.GetComponentInChildren<IActiveStateListener>(includeInactive: true);
			if (listener != null)
			{
				listener.OnActiveChanged(active);
			}
			else
			{
				Debug.LogWarning("Failed to find IActiveStateListener component on instance of object pool entry: " + PrefabName);
			}
		}
		if (setActive)
		{
			component.gameObject.SetActive(active);
		}
	}

	protected void AttachTo(Transform parent, bool active)
	{
		// Unlike ReleaseComponent, this notifies every listener under parent, not just the first.
		foreach (IActiveStateListener listener in parent.GetComponentsInChildren<IActiveStateListener>(includeInactive: true))
		{
			listener.OnActiveChanged(active);
		}
	}
}
