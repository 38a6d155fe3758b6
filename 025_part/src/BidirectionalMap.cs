using System.Collections.Generic;

/// <summary>
/// A map both ways: TryGetValue looks a key up, TryGetKey a value.
/// </summary>
public class BidirectionalMap<K, V>
{
    private readonly Dictionary<K, V> forward = new Dictionary<K, V>();

    private readonly Dictionary<V, K> reverse = new Dictionary<V, K>();

    public void Add(K key, V value)
    {
        forward.Add(key, value);
        reverse.Add(value, key);
    }

    public bool TryGetValue(K key, out V value) => forward.TryGetValue(key, out value);

    public bool TryGetKey(V value, out K key) => reverse.TryGetValue(value, out key);
}
