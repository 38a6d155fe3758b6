using System;
using System.Collections.Generic;

/// <summary>
/// Passes messages to its listeners: Dispatch at once, Publish on the next Flush, in the order
/// published.
/// </summary>
public sealed class EventBus
{
	private readonly List<Action<object>> listeners = new List<Action<object>>();

	private readonly Queue<object> pending = new Queue<object>();

	public int ListenerCount => listeners.Count;

	public void Subscribe(Action<object> listener)
	{
		listeners.Add(listener);
	}

	public void Unsubscribe(Action<object> listener)
	{
		listeners.Remove(listener);
	}

	public void Publish(object message)
	{
		pending.Enqueue(message);
	}

	public void Dispatch(object message)
	{
		foreach (Action<object> listener in listeners.ToArray())
		{
			listener(message);
		}
	}

	public void Flush()
	{
		while (pending.Count > 0)
		{
			Dispatch(pending.Dequeue());
		}
	}
}
