using System.Collections.Generic;
using System.Runtime.CompilerServices;

public sealed class HandleTracker
{
  private readonly Dictionary<LogChannel, int> _counts;

  private LogChannel _current;

  /// <summary>
  /// Returns a reference, so callers can reassign the stored handle directly.
  /// </summary>
  public ref LogChannel Current => ref _current;

  public void Acquire(in LogChannel handle)
  {
  }

  public void Release(in LogChannel handle)
  {
  }

  private LogChannel NextHandle()
  {
    return default(LogChannel);
  }
}
