/*
 * Counts references per integer id and exposes their sum as Count. Every change re-sums all the
 * counts, and an id is removed when its count reaches zero. Decrementing an unknown id changes
 * nothing.
 */
using System.Collections.Generic;

public sealed class RefCounter
{
  private readonly Dictionary<int, int> _counts = new Dictionary<int, int>();

  private int _total;

  public int Count
  {
    get
    {
      return _total;
    }
  }

  public void Increment(int id)
  {
    _counts.TryGetValue(id, out int count);
    _counts[id] = count + 1;
    _total = ComputeCount();
  }

  public void Decrement(int id)
  {
    if (_counts.TryGetValue(id, out int count))
    {
      if (count > 1)
      {
        _counts[id] = count - 1;
      }
      else
      {
        _counts.Remove(id);
      }
      _total = ComputeCount();
    }
  }

  private int ComputeCount()
  {
    int total = 0;
    foreach (int count in _counts.Values)
    {
      total += count;
    }
    return total;
  }
}
