/// <summary>
/// Extends the keyed store with overloads that get, add and update keys as typed struct values.
/// </summary>
public interface IValueStore<TKey, T> : IKeyedStore<TKey> where T : struct {
    T Get(TKey key);

    bool TryAdd(TKey key, in T value);

    bool TryUpdate(TKey key, in T value);
}
