using System.Collections.Generic;

public class LookupTable<TKey, TVal>
{
	/// <summary>
	/// Values sit beside their key's hash code; lookups scan all entries comparing hashes, then keys.
	/// </summary>
	internal readonly Dictionary<TKey, (TVal, int)> Entries = new Dictionary<TKey, (TVal, int)>();
	private readonly int _capacity;
	private int _count;

	internal int Count => _count;
	public int Capacity => _capacity;


	public void Add(TKey key, TVal item, bool replace = false)
	{
		int hash = key.GetHashCode();

		// A key match keeps the stored item: replace makes this throw, otherwise the call does
		// nothing.
		if(TryGetValue(key, out TVal _))
		{
			if(replace)
				throw new System.Exception($"{nameof(LookupTable<TKey, TVal>.Add)} overwrote data for '{key}' with a different instance");
			else
				return;
		}


		AddEntry(key, item, hash);
	}
	public bool ContainsKey(TKey key)
	{
		return ContainsEntry(key);
	}
	public bool TryGetValue(TKey key, out TVal item)
	{
		int hash = key.GetHashCode();

		foreach((TKey oKey, (TVal iItem, int oHash)) in Entries)
		{
			if(hash == oHash && Entries.Comparer.Equals(key, oKey))
			{
				item = iItem;
				return true;
			}
		}

		item = default(TVal);
		return false;
	}

	private void AddEntry(TKey key, TVal item, int hash)
	{
		Entries.Add(key, (item, hash));
		_count++;
	}
	public bool TryUpdate(TKey key, TVal item, bool replace)
	{
		int hash = key.GetHashCode();

		// Returns false only when the key exists and replace is false.
		if(ContainsEntry(key))
		{
			if(!replace)
				return false;

			Entries[key] = (item, hash);
			return true;
		}

		AddEntry(key, item, hash);
		return true;
	}
	private bool ContainsEntry(TKey key)
	{
		return TryGetValue(key, out TVal _);
	}
}
