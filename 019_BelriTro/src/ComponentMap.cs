/*
 * Keeps the latest value for each key and logs every Set in order, so setting A, B, A leaves
 * Events as A, B, A until ClearEvents; values survive that clear.
 */
using System.Collections.Generic;

/// <summary>
/// Values by component key, with the keys changed since the events were cleared.
/// </summary>
public struct ComponentMap<TKey, TValue> where TKey : struct, IComponentKeyed
{
	private Dictionary<TKey, TValue> values;

	private List<TKey> events;

	/// <summary>
	/// Only Create gives usable collections; a default or disposed map has null ones, and copies of
	/// the struct share them.
	/// </summary>
	public bool IsCreated => values != null;

	public IReadOnlyList<TKey> Events => events;

	public static ComponentMap<TKey, TValue> Create()
	{
		return new ComponentMap<TKey, TValue> { values = new Dictionary<TKey, TValue>(), events = new List<TKey>() };
	}

	public void Set(TKey key, TValue value)
	{
		values[key] = value;
		events.Add(key);
	}

	public bool TryGetValue(TKey key, out TValue value)
	{
		return values.TryGetValue(key, out value);
	}

	public void ClearEvents()
	{
		events.Clear();
	}

	public void Dispose()
	{
		values = null;
		events = null;
	}
}
