/*
 * Reference-counts LogChannel handles and keeps the most recently acquired one as Current. When a
 * handle's count reaches zero it is dropped. If it was current, it is replaced by whichever held
 * key the dictionary yields first, or by default when none remain. Releasing an unknown handle
 * does nothing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

public sealed class HandleTracker
{
  private readonly Dictionary<LogChannel, int> _counts = new Dictionary<LogChannel, int>();

  private LogChannel _current;

  /// <summary>
  /// Returned by ref, so callers can overwrite the current handle directly.
  /// </summary>
  public ref LogChannel Current => ref _current;

  public void Acquire(in LogChannel handle)
  {
    _counts.TryGetValue(handle, out int count);
    _counts[handle] = count + 1;
    _current = handle;
  }

  public void Release(in LogChannel handle)
  {
    if (!_counts.TryGetValue(handle, out int count))
    {
      return;
    }
    if (count > 1)
    {
      _counts[handle] = count - 1;
      return;
    }
    _counts.Remove(handle);
    if (_current.Equals(handle))
    {
      _current = NextHandle();
    }
  }

  /// <summary>
  /// A handle still held, or default(LogChannel) once none is.
  /// </summary>
  private LogChannel NextHandle()
  {
    return _counts.Keys.FirstOrDefault();
  }
}
