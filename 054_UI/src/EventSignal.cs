using System;
using System.Collections.Generic;

/// <summary>
/// An event with one argument: listeners are called in the order they were added.
/// </summary>
public class EventSignal<T>
{
	private readonly List<Action<T>> listeners = new List<Action<T>>();

	public void AddListener(Action<T> listener)
	{
		listeners.Add(listener);
	}

	public void RemoveListener(Action<T> listener)
	{
		listeners.Remove(listener);
	}

	/// <summary>
	/// A listener added or removed while raising takes effect from the next raise.
	/// </summary>
	public void Raise(T value)
	{
		foreach (Action<T> listener in listeners.ToArray())
		{
			listener(value);
		}
	}
}
