using System.Collections.Generic;

/// <summary>
/// Each item is kept together with an integer weight.
/// </summary>
public class WeightedSet<T>
{
	public int Count {
		get {
			return 0;
		}
	}

	public bool Contains(T item)
	{
		return false;
	}

	public void Add(T item, int weight)
	{
	}

	public bool Remove(T item)
	{
		return false;
	}

	public void Clear()
	{
	}

	public T Next()
	{
		return default(T);
	}

	/// <summary>
	/// Returns an item without the removal or advance that Next may perform; nextItem holds the
	/// candidate.
	/// </summary>
	public T Peek()
	{
		return default(T);
	}

	private void Refresh()
	{
	}

	protected readonly List<WeightedSet<T>.WeightedItem> weightedItems;

	private T nextItem;

	/// <summary>
	/// Pairs an item with its weight so both are kept in a single list.
	/// </summary>
	protected struct WeightedItem
	{
		public T Item;

		public int Weight;
	}
}
