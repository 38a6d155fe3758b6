/*
 * Keeps T values by key in one dictionary and raises KeyChanged when an entry is added. Set
 * updates an existing key and otherwise adds. The ComponentHandle and ComponentValue overloads
 * unbox into the T overloads. Dispose empties the store and drops every handler.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// A keyed store of struct values: adds, updates and sets raise KeyChanged with the entry before
/// and after (a default handle when there was none).
/// </summary>
public class ValueStore<TKey, T> : IValueStore<TKey, T> where T : struct
{
	public ValueStore(string name)
	{
		Name = name;
	}

	public event KeyChangedHandler<TKey> KeyChanged;

	public string Name { get; }

	public Type ComponentType2 => typeof(T);

	/// <summary>No metadata is kept.</summary>
	public IMetadata Metadata => null;

	/// <summary>The store has no chunk layout.</summary>
	public IChunkLayout Element => null;

	public int Index { get; set; }

	public bool Contains(TKey key)
	{
		return values.ContainsKey(key);
	}

	public bool TryGet(TKey key, out object obj)
	{
		bool found = values.TryGetValue(key, out T value);
		// An absent key gives null, so a null obj always goes with a false result.
		obj = found ? (object)value : null;
		return found;
	}

	public T Get(TKey key)
	{
		// Throws KeyNotFoundException for a missing key; check with Contains or use TryGet first.
		return values[key];
	}

	public void Set(TKey key, in ComponentValue obj)
	{
		// Update first: TryUpdate fails only on a missing key, and then TryAdd stores the value
		// and raises KeyChanged as an add. Unboxing throws when the value is not a T.
		if (!TryUpdate(key, (T)obj.Value))
		{
			TryAdd(key, (T)obj.Value);
		}
	}

	public bool TryAdd(TKey key, in ComponentHandle handle)
	{
		return TryAdd(key, (T)handle.Value);
	}

	public bool TryAdd(TKey key, in T value)
	{
		// For an existing key nothing is stored and no event is raised.
		if (!values.TryAdd(key, value))
		{
			return false;
		}
		KeyChanged?.Invoke(key, default(ComponentHandle), new ComponentHandle(value));
		return true;
	}

	public bool TryUpdate(TKey key, in ComponentHandle handle)
	{
		return TryUpdate(key, (T)handle.Value);
	}

	public bool TryUpdate(TKey key, in T value)
	{
		if (!values.TryGetValue(key, out T previous))
		{
			return false;
		}
		values[key] = value;
		KeyChanged.SetValue(key, previous, value);
		return true;
	}

	public bool IsSameKey(TKey dictionaryKeyA, TKey dictionaryKeyB)
	{
		return values.Comparer.Equals(dictionaryKeyA, dictionaryKeyB);
	}

	public string Describe(in ComponentHandle handle)
	{
		// A default handle gives "Name: none".
		return Name + ": " + (handle.Value ?? "none");
	}

	public void Attach(IStoreBinder binder, [Optional] object context)
	{
		binder.BindStore(this, context);
	}

	public void Dispose()
	{
		values.Clear();
		KeyChanged = null;
	}

	private readonly Dictionary<TKey, T> values = new Dictionary<TKey, T>();
}
