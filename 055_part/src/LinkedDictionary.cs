using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Dictionary whose entries live in a linked list, each entry keeping a version and a last-access
/// time.
/// </summary>
public sealed class LinkedDictionary<TKey, TVal> : IDictionary<TKey, TVal>, ICollection<KeyValuePair<TKey, TVal>>, IEnumerable<KeyValuePair<TKey, TVal>>, IEnumerable
{
	public int Version { get; }

	/// <summary>
	/// Compares a given version against this dictionary's Version.
	/// </summary>
	private bool MatchesVersion(int version)
	{
		return false;
	}

	internal int Generation { get; private set; }

	public int Count => 0;

	public ICollection<TVal> Values => null;

	ICollection<TKey> IDictionary<TKey, TVal>.Keys => null;

	private void Prune()
	{
	}

	public bool IsReadOnly => false;

	public bool IsFull()
	{
		return false;
	}

	public bool HasIndex(int index)
	{
		return false;
	}

	public TVal this[TKey key]
	{
		get
		{
			return default(TVal);
		}
		set
		{
		}
	}

	public void Set(TKey key, TVal value)
	{
	}

	public void Add(KeyValuePair<TKey, TVal> item)
	{
	}

	public void Add(TKey key, TVal value)
	{
	}

	public bool ContainsKey(TKey key)
	{
		return false;
	}

	public bool Contains(KeyValuePair<TKey, TVal> item)
	{
		return false;
	}

	public bool Remove(TKey key)
	{
		return false;
	}

	public bool Remove(KeyValuePair<TKey, TVal> item)
	{
		return false;
	}

	private TVal Lookup(TKey key)
	{
		return default(TVal);
	}

	public bool TryGetValue(TKey key, out TVal value)
	{
		value = default(TVal);
		return false;
	}

	public void Clear()
	{
	}

	public void CopyTo(KeyValuePair<TKey, TVal>[] array, int arrayIndex)
	{
	}

	/// <summary>
	/// Decides from an entry's version and access data whether it is out of date.
	/// </summary>
	private bool IsStale(Node node)
	{
		return false;
	}

	private void UpdateNode(LinkedListNode<Node> listNode, TVal value)
	{
	}

	private void Insert(TKey key, TVal value)
	{
	}

	private void UpdateValue(Node node, TVal value, int version)
	{
	}

	public IEnumerator<KeyValuePair<TKey, TVal>> GetEnumerator()
	{
		return null;
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return null;
	}

	/// <summary>
	/// One list entry: its key, value, version and the time it was last accessed.
	/// </summary>
	private class Node
	{
		public TKey Key { get; }

		public TVal Value { get; set; }

		/// <summary>
		/// Only this assembly can change it, so outside callers cannot alter entry versions.
		/// </summary>
		public int Version { get; internal set; }

		public DateTime LastAccess { get; internal set; }
	}
}
