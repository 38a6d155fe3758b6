/// <summary>
/// Typed reads and writes over a keyed store; every value type T must be a struct.
/// </summary>
public static class KeyedStoreExtensions
{
	public static bool TryGetValue<TKey, T>(this IKeyedStore<TKey> store, TKey key, out T value) where T : struct
	{
		// An out parameter must be assigned on every path, including a miss.
		value = default(T);
		return false;
	}

	public static T GetValue<TKey, T>(this IKeyedStore<TKey> store, TKey key) where T : struct
	{
		return default(T);
	}

	public static bool TryAdd<TKey, T>(this IKeyedStore<TKey> store, TKey key, T value) where T : struct
	{
		return false;
	}

	public static bool TryUpdate<TKey, T>(this IKeyedStore<TKey> store, TKey key, T value) where T : struct
	{
		return false;
	}
}
