using System;
using System.Collections.Generic;

/// <summary>
/// Each item is kept together with an integer weight.
/// </summary>
public class WeightedSet<T>
{
	public int Count {
		get {
			return weightedItems.Count;
		}
	}

	public bool Contains(T item)
	{
		return IndexOf(item) >= 0;
	}

	/// <summary>
	/// Adding an item already held changes its weight. Items weighing zero or less are held but never
	/// picked.
	/// </summary>
	public void Add(T item, int weight)
	{
		int index = IndexOf(item);
		if (index >= 0)
		{
			weightedItems.RemoveAt(index);
		}
		weightedItems.Add(new WeightedSet<T>.WeightedItem { Item = item, Weight = weight });
		Refresh();
	}

	public bool Remove(T item)
	{
		int index = IndexOf(item);
		if (index < 0)
		{
			return false;
		}
		weightedItems.RemoveAt(index);
		Refresh();
		return true;
	}

	public void Clear()
	{
		weightedItems.Clear();
		nextItem = default(T);
	}

	/// <summary>
	/// Returns the candidate, then draws the next one at random, each item as likely as its share of
	/// the total weight.
	/// </summary>
	public T Next()
	{
		T item = nextItem;
		Refresh();
		return item;
	}

	/// <summary>
	/// Returns an item without the removal or advance that Next may perform; nextItem holds the
	/// candidate.
	/// </summary>
	public T Peek()
	{
		return nextItem;
	}

	private void Refresh()
	{
		int total = 0;
		foreach (WeightedSet<T>.WeightedItem weighted in weightedItems)
		{
			total += Math.Max(weighted.Weight, 0);
		}
		nextItem = default(T);
		int roll = total > 0 ? random.Next(total) : 0;
		foreach (WeightedSet<T>.WeightedItem weighted in weightedItems)
		{
			if (weighted.Weight > 0 && (roll -= weighted.Weight) < 0)
			{
				nextItem = weighted.Item;
				return;
			}
		}
	}

	private int IndexOf(T item)
	{
		return weightedItems.FindIndex(weighted => EqualityComparer<T>.Default.Equals(weighted.Item, item));
	}

	private static readonly Random random = new Random();

	protected readonly List<WeightedSet<T>.WeightedItem> weightedItems = new List<WeightedSet<T>.WeightedItem>();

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
