/// <summary>
/// Typed wrappers over the object-based keyed store: reads cast only after a type check, and writes
/// wrap each value in a ComponentHandle.
/// </summary>
public static class KeyedStoreExtensions
{
	public static bool TryGetValue<TKey, T>(this IKeyedStore<TKey> store, TKey key, out T value) where T : struct
	{
		// A value that is found but is of another type counts as not found, and the out value
		// becomes default.
		bool found = store.TryGet(key, out object obj) && obj is T;
		value = found ? (T)obj : default(T);
		return found;
	}

	/// <summary>
	/// The value under the key; default when there is none.
	/// </summary>
	public static T GetValue<TKey, T>(this IKeyedStore<TKey> store, TKey key) where T : struct
	{
		// The found flag is ignored, so a stored default and a missing key return the same value.
		store.TryGetValue(key, out T value);
		return value;
	}

	public static bool TryAdd<TKey, T>(this IKeyedStore<TKey> store, TKey key, T value) where T : struct
	{
		return store.TryAdd(key, new ComponentHandle(value));
	}

	public static bool TryUpdate<TKey, T>(this IKeyedStore<TKey> store, TKey key, T value) where T : struct
	{
		return store.TryUpdate(key, new ComponentHandle(value));
	}
}
