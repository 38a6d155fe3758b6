using System.Collections.Generic;

/// <summary>
/// Values each paired with an owner and a priority; the current value is the one of highest
/// priority, the latest added among equals. An owner holds one value at a time.
/// </summary>
public class ValueCache<T>
{
    private readonly List<(T Value, object Owner, int Priority)> entries = new List<(T Value, object Owner, int Priority)>();

    public void Add(T value, object owner, int priority)
    {
        lock (entries)
        {
            entries.RemoveAll(entry => Equals(entry.Owner, owner));
            entries.Add((value, owner, priority));
        }
    }

    public bool TryGetValue(out T value)
    {
        lock (entries)
        {
            value = default;
            int best = int.MinValue;
            bool found = false;
            foreach ((T Value, object Owner, int Priority) entry in entries)
            {
                if (!found || entry.Priority >= best)
                {
                    value = entry.Value;
                    best = entry.Priority;
                    found = true;
                }
            }
            return found;
        }
    }

    public void Clear()
    {
        lock (entries)
        {
            entries.Clear();
        }
    }
}
