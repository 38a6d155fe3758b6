/*
 * A key/value map bounded by capacity and ordered by recent use. Each key maps to a node in a
 * linked list kept most recently used first, and every set, insert or successful read moves the
 * node to the front. Inserting into a full map first runs Prune, which drops entries whose stored
 * version differs from Version and then evicts from the tail. Generation rises on each insertion,
 * removal and Clear, but not on value updates or reordering.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public sealed class LinkedDictionary<TKey, TVal> : IDictionary<TKey, TVal>, ICollection<KeyValuePair<TKey, TVal>>, IEnumerable<KeyValuePair<TKey, TVal>>, IEnumerable
{
	/// <summary>
	/// Most recently used first, so the last node is the oldest.
	/// </summary>
	private readonly LinkedList<Node> _list = new LinkedList<Node>();

	/// <summary>
	/// Maps each key to its list node so lookups, moves and removals need no scan of the list.
	/// </summary>
	private readonly Dictionary<TKey, LinkedListNode<Node>> _nodes = new Dictionary<TKey, LinkedListNode<Node>>();

	private readonly int _capacity;

	/// <summary>
	/// Holds at most capacity entries; entries stored under another version count as stale.
	/// </summary>
	public LinkedDictionary(int capacity, int version = 0)
	{
		_capacity = capacity;
		Version = version;
	}

	public int Version { get; }

	private bool MatchesVersion(int version)
	{
		return version == Version;
	}

	internal int Generation { get; private set; }

	public int Count => _nodes.Count;

	/// <summary>
	/// Builds a new list in most-recently-used order, so later changes to the map don't show up in
	/// it.
	/// </summary>
	public ICollection<TVal> Values
	{
		get
		{
			List<TVal> values = new List<TVal>();
			foreach (Node node in _list)
			{
				values.Add(node.Value);
			}
			return values;
		}
	}

	ICollection<TKey> IDictionary<TKey, TVal>.Keys
	{
		get
		{
			List<TKey> keys = new List<TKey>();
			foreach (Node node in _list)
			{
				keys.Add(node.Key);
			}
			return keys;
		}
	}

	/// <summary>
	/// Drops the stale entries, then the oldest while the dictionary is still full.
	/// </summary>
	private void Prune()
	{
		// Next is read before Remove, because removing unlinks the current node and clears its
		// Next link.
		for (LinkedListNode<Node> listNode = _list.First; listNode != null;)
		{
			LinkedListNode<Node> next = listNode.Next;
			if (IsStale(listNode.Value))
			{
				Remove(listNode.Value.Key);
			}
			listNode = next;
		}
		// Example: capacity 2 holding B then A, with A the oldest; inserting C removes A and
		// leaves C, B. The loop stops below capacity because Insert adds one entry afterwards.
		while (IsFull())
		{
			Remove(_list.Last.Value.Key);
		}
	}

	public bool IsReadOnly => false;

	public bool IsFull()
	{
		return Count >= _capacity;
	}

	public bool HasIndex(int index)
	{
		return index >= 0 && index < Count;
	}

	public TVal this[TKey key]
	{
		get
		{
			return Lookup(key);
		}
		set
		{
			Set(key, value);
		}
	}

	public void Set(TKey key, TVal value)
	{
		// An existing key keeps its node and only moves to the front, with no eviction and no
		// Generation change.
		if (_nodes.TryGetValue(key, out LinkedListNode<Node> listNode))
		{
			UpdateNode(listNode, value);
		}
		else
		{
			Insert(key, value);
		}
	}

	public void Add(KeyValuePair<TKey, TVal> item)
	{
		Add(item.Key, item.Value);
	}

	public void Add(TKey key, TVal value)
	{
		if (_nodes.ContainsKey(key))
		{
			throw new ArgumentException("An entry with the same key already exists: " + key);
		}
		Insert(key, value);
	}

	public bool ContainsKey(TKey key)
	{
		return _nodes.ContainsKey(key);
	}

	public bool Contains(KeyValuePair<TKey, TVal> item)
	{
		// This goes through TryGetValue, so even a membership check refreshes the entry and moves
		// it to the front.
		return TryGetValue(item.Key, out TVal value) && EqualityComparer<TVal>.Default.Equals(value, item.Value);
	}

	public bool Remove(TKey key)
	{
		if (!_nodes.Remove(key, out LinkedListNode<Node> listNode))
		{
			return false;
		}
		_list.Remove(listNode);
		Generation++;
		return true;
	}

	public bool Remove(KeyValuePair<TKey, TVal> item)
	{
		return Contains(item) && Remove(item.Key);
	}

	private TVal Lookup(TKey key)
	{
		if (!TryGetValue(key, out TVal value))
		{
			throw new KeyNotFoundException("No entry for key: " + key);
		}
		return value;
	}

	public bool TryGetValue(TKey key, out TVal value)
	{
		if (!_nodes.TryGetValue(key, out LinkedListNode<Node> listNode))
		{
			value = default(TVal);
			return false;
		}
		// A read counts as a use: rewriting the same value refreshes LastAccess and Version and
		// moves the node to the front.
		UpdateNode(listNode, listNode.Value.Value);
		value = listNode.Value.Value;
		return true;
	}

	public void Clear()
	{
		_nodes.Clear();
		_list.Clear();
		Generation++;
	}

	public void CopyTo(KeyValuePair<TKey, TVal>[] array, int arrayIndex)
	{
		// Copies in most-recently-used order; the array needs room for Count pairs starting at
		// arrayIndex.
		foreach (KeyValuePair<TKey, TVal> pair in this)
		{
			array[arrayIndex++] = pair;
		}
	}

	private bool IsStale(Node node)
	{
		return !MatchesVersion(node.Version);
	}

	private void UpdateNode(LinkedListNode<Node> listNode, TVal value)
	{
		UpdateValue(listNode.Value, value, Version);
		_list.Remove(listNode);
		_list.AddFirst(listNode);
	}

	private void Insert(TKey key, TVal value)
	{
		if (IsFull())
		{
			// Prune runs only when the map is full, so stale entries stay until space is needed.
			Prune();
		}
		Node node = new Node(key);
		UpdateValue(node, value, Version);
		_nodes.Add(key, _list.AddFirst(node));
		Generation++;
	}

	private void UpdateValue(Node node, TVal value, int version)
	{
		node.Value = value;
		node.Version = version;
		node.LastAccess = DateTime.UtcNow;
	}

	public IEnumerator<KeyValuePair<TKey, TVal>> GetEnumerator()
	{
		foreach (Node node in _list)
		{
			yield return new KeyValuePair<TKey, TVal>(node.Key, node.Value);
		}
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return GetEnumerator();
	}

	private class Node
	{
		public Node(TKey key)
		{
			Key = key;
		}

		public TKey Key { get; }

		public TVal Value { get; set; }

		public int Version { get; internal set; }

		public DateTime LastAccess { get; internal set; }
	}
}
