using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;

public static class DebugTracker
{
  internal const int MaxEntries = 10000;

  internal const int MaxDepth = 20;

  private static readonly List<TrackedEntry> _tracked;

  private static readonly List<TrackedEntry> _snapshot;

  private static readonly List<TrackedEntry> _alive;

  private static readonly List<TrackedEntry> _added;

  private static readonly List<TrackedEntry> _removed;

  private static string _checkpointLabel;

  private static bool _enabled;

  /// <summary>
  /// Private setter, so only this class updates it.
  /// </summary>
  public static CallerInfo Caller { get; private set; }

  public static void Reset()
  {
  }

  /// <summary>
  /// Calls and their argument evaluation are dropped unless BELRITRO_DEBUG is defined where the
  /// call is written.
  /// </summary>
  [Conditional("BELRITRO_DEBUG")]
  public static void Trace(object target)
  {
  }

  [Conditional("BELRITRO_DEBUG")]
  public static void Checkpoint([Optional] string label)
  {
  }

  [Conditional("BELRITRO_DEBUG")]
  public static void Flush()
  {
  }

  private static void CompareLists(List<TrackedEntry> current, List<TrackedEntry> previous, string header, bool verbose)
  {
  }

  private static string FormatEntry(TrackedEntry entry)
  {
    return null;
  }

  static DebugTracker()
  {
  }

  private struct TrackedEntry
  {
    /// <summary>
    /// Held weakly, so tracking does not keep the target from being collected.
    /// </summary>
    public WeakReference Target;

    public int Id;

    public int Generation;

    public string Label;
  }

  public struct CallerInfo
  {
    public int Line;

    public int Column;

    public bool IsEmpty
    {
      get
      {
        bool e;
        e = default(bool);
        return e;
      }
    }

    public string FilePath
    {
      get
      {
        return null;
      }
    }
  }
}
