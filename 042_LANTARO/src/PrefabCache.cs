using System.Collections.Generic;

/// <summary>
/// The prefab chosen for each key (an item index), kept with a flag the chooser gives, so a list
/// asks its chooser once per item until it is cleared.
/// </summary>
public class PrefabCache<TPrefab, TKey, TFlag>
{
	private readonly Dictionary<TKey, (TPrefab Prefab, TFlag Flag)> entries = new Dictionary<TKey, (TPrefab, TFlag)>();

	public int Count => entries.Count;

	public bool TryGet(TKey key, out TPrefab prefab, out TFlag flag)
	{
		bool found = entries.TryGetValue(key, out (TPrefab Prefab, TFlag Flag) entry);
		prefab = entry.Prefab;
		flag = entry.Flag;
		return found;
	}

	public void Set(TKey key, TPrefab prefab, TFlag flag)
	{
		entries[key] = (prefab, flag);
	}

	public void Clear()
	{
		entries.Clear();
	}
}
