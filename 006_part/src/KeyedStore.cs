using System.Collections.Generic;

/// <summary>
/// Slots are looked up by object key and each slot also records an index.
/// </summary>
public class KeyedStore<T>
{
	/// <summary>
	/// The setter is protected, so only this class and subclasses can change Primary.
	/// </summary>
	public virtual T Primary {
		get {
			return default(T);
		}
		protected set {
		}
	}

	public bool IsEmpty {
		get {
			return false;
		}
	}

	public object Context { get; private set; }

	/// <summary>
	/// Returns false when the value is not added, so callers need to check the result.
	/// </summary>
	public bool TryAdd(T value, object key, int index)
	{
		return false;
	}

	public bool ContainsKey(object key)
	{
		return false;
	}

	public bool TryGet(object key, out T value)
	{
		value = default(T);
		return false;
	}

	public void Reset()
	{
	}

	private bool UpdatePrimary()
	{
		return false;
	}

	private readonly Dictionary<object, KeyedStore<T>.StoreSlot> slots;

	/// <summary>
	/// Values are compared with an EqualityComparer rather than the == operator.
	/// </summary>
	private readonly EqualityComparer<T> comparer;

	private T primary;

	/// <summary>
	/// Each slot stores the value together with the index it was added with.
	/// </summary>
	private struct StoreSlot
	{
		public int Index;

		public T Value;
	}
}
