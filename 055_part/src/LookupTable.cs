using System.Collections.Generic;

public class LookupTable<TKey, TVal>
{
	/// <summary>
	/// Values sit beside their key's hash code.
	/// </summary>
	internal readonly Dictionary<TKey, (TVal, int)> Entries = new Dictionary<TKey, (TVal, int)>();
	private readonly int _capacity;
	private int _count;

	internal int Count => _count;
	public int Capacity => _capacity;


	public void Add(TKey key, TVal item, bool replace = false)
	{
		int hash = key.GetHashCode();

		// An existing key keeps its stored item unless replace is set.
		if(TryGetValue(key, out TVal _))
		{
			if(replace)
				Entries[key] = (item, hash);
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
		bool found = Entries.TryGetValue(key, out (TVal, int) entry);
		item = entry.Item1;
		return found;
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
		return Entries.ContainsKey(key);
	}
}
