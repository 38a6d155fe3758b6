using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The callbacks a loop system runs each time its phase comes round, in the order they were added.
/// </summary>
public class SampleBuffer
{
	private readonly List<Action> callbacks = new List<Action>();

	public int Count => callbacks.Count;

	public void Add(Action callback)
	{
		callbacks.Add(callback);
	}

	public void Remove(Action callback)
	{
		callbacks.Remove(callback);
	}

	public void Clear()
	{
		callbacks.Clear();
	}

	/// <summary>
	/// Runs every callback; one that throws is logged and the rest still run. A callback may add or
	/// remove callbacks while they run.
	/// </summary>
	public void Invoke()
	{
		foreach (Action callback in callbacks.ToArray())
		{
			try
			{
				callback();
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}
	}
}
