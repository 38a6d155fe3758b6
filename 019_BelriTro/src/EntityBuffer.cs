using System.Collections.Generic;

/// <summary>
/// Items waiting to be handled, in the order added.
/// </summary>
public sealed class EntityBuffer<T>
{
	private readonly List<T> items = new List<T>();

	public int Count => items.Count;

	public T this[int index] => items[index];

	public void Add(T item)
	{
		items.Add(item);
	}

	public void Clear()
	{
		items.Clear();
	}
}
