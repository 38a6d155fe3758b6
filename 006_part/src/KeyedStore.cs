/*
 * Holds values under unique keys, each paired with an index, and keeps Primary on the value whose
 * index is lowest. TryAdd and Reset both change the slots and then call UpdatePrimary, so Primary
 * always matches the current contents. For example, adding a at 5, then b at 2, then c at 9 makes
 * Primary a, then b, and it stays b.
 */
using System.Collections.Generic;

public class KeyedStore<T>
{
	public KeyedStore(object context = null)
	{
		Context = context;
		slots = new Dictionary<object, KeyedStore<T>.StoreSlot>();
		// UpdatePrimary uses this comparer so that Primary is only reassigned when the value
		// actually differs.
		comparer = EqualityComparer<T>.Default;
	}

	/// <summary>
	/// The setter is protected, so only this class and subclasses can change Primary. Primary is the
	/// value added with the lowest index.
	/// </summary>
	public virtual T Primary {
		get {
			return primary;
		}
		protected set {
			primary = value;
		}
	}

	public bool IsEmpty {
		get {
			return slots.Count == 0;
		}
	}

	public object Context { get; private set; }

	public bool TryAdd(T value, object key, int index)
	{
		if (slots.ContainsKey(key))
		{
			return false;
		}
		slots.Add(key, new KeyedStore<T>.StoreSlot { Index = index, Value = value });
		UpdatePrimary();
		return true;
	}

	public bool ContainsKey(object key)
	{
		return slots.ContainsKey(key);
	}

	public bool TryGet(object key, out T value)
	{
		bool found = slots.TryGetValue(key, out KeyedStore<T>.StoreSlot slot);
		// When the key is missing, slot is left at its default, so value comes out as default(T)
		// and the method returns false.
		value = slot.Value;
		return found;
	}

	public void Reset()
	{
		slots.Clear();
		UpdatePrimary();
	}

	/// <summary>
	/// Returns true when Primary changed.
	/// </summary>
	private bool UpdatePrimary()
	{
		KeyedStore<T>.StoreSlot best = default(KeyedStore<T>.StoreSlot);
		bool any = false;
		foreach (KeyedStore<T>.StoreSlot slot in slots.Values)
		{
			// When two indexes are equal, the slot met first in dictionary order is kept.
			if (!any || slot.Index < best.Index)
			{
				best = slot;
				any = true;
			}
		}
		// With no slots, best stays default, so after Reset Primary becomes default(T).
		if (comparer.Equals(primary, best.Value))
		{
			return false;
		}
		Primary = best.Value;
		return true;
	}

	private readonly Dictionary<object, KeyedStore<T>.StoreSlot> slots;

	private readonly EqualityComparer<T> comparer;

	private T primary;

	private struct StoreSlot
	{
		public int Index;

		public T Value;
	}
}
