using System;
using System.Collections.Generic;

/// <summary>
/// A value whose listeners hear every value it is given, even one equal to the last, so setting
/// it again tells them again.
/// </summary>
public class ObservableValue<T>
{
	private readonly List<Action<T>> valueListeners = new List<Action<T>>();

	private T value;

	public ObservableValue(T value = default)
	{
		this.value = value;
	}

	public T Value
	{
		get
		{
			return value;
		}
		set
		{
			this.value = value;
			foreach (Action<T> listener in valueListeners.ToArray())
			{
				listener(value);
			}
		}
	}

	public ObservableValue<T> AddValueListener(Action<T> listener)
	{
		valueListeners.Add(listener);
		return this;
	}

	public ObservableValue<T> RemoveValueListener(Action<T> listener)
	{
		valueListeners.Remove(listener);
		return this;
	}
}
