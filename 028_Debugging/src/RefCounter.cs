using System.Collections.Generic;

public sealed class RefCounter
{
  /// <summary>
  /// Counts per id, keyed by the id passed to Increment and Decrement.
  /// </summary>
  private readonly Dictionary<int, int> _counts;

  private int _total;

  public int Count
  {
    get
    {
      int e;
      e = default(int);
      return e;
    }
  }

  public void Increment(int id)
  {
  }

  public void Decrement(int id)
  {
  }

  private int ComputeCount()
  {
    int e;
    e = default(int);
    return e;
  }
}
