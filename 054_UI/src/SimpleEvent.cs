using System;
using System.Collections.Generic;

/// <summary>
/// An event without arguments: listeners are called in the order they were added.
/// </summary>
public class SimpleEvent
{
	private readonly List<Action> listeners = new List<Action>();

	public void AddListener(Action listener)
	{
		listeners.Add(listener);
	}

	public void RemoveListener(Action listener)
	{
		listeners.Remove(listener);
	}

	/// <summary>
	/// A listener added or removed while raising takes effect from the next raise.
	/// </summary>
	public void Raise()
	{
		foreach (Action listener in listeners.ToArray())
		{
			listener();
		}
	}
}
