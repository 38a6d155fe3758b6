using System;
using System.Collections.Generic;

/// <summary>
/// An event about one instance of a list and its index, as spawners raise it.
/// </summary>
[Serializable]
public class InstanceEvent<T0, T1>
{
	private readonly List<Action<T0, T1>> listeners = new List<Action<T0, T1>>();

	public void AddListener(Action<T0, T1> listener)
	{
		listeners.Add(listener);
	}

	public void RemoveListener(Action<T0, T1> listener)
	{
		listeners.Remove(listener);
	}

	public void Invoke(T0 instance, T1 index)
	{
		foreach (Action<T0, T1> listener in listeners.ToArray())
		{
			listener(instance, index);
		}
	}
}
