/*
 * Keeps weak references to traced objects, labelled with their type and the nearest caller frame
 * outside this class that has a file name. Checkpoint and Flush gather the entries whose targets
 * are still reachable and diff them by Id against the last checkpoint's snapshot. Checkpoint then
 * stores them as the new snapshot, while Flush lists every live entry and calls Reset.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

public static class DebugTracker
{
  /// <summary>
  /// Once this many objects have been traced, Trace disables itself until Reset; Ids are
  /// _tracked.Count + 1, so they stay unique within 1..10000.
  /// </summary>
  internal const int MaxEntries = 10000;

  internal const int MaxDepth = 20;

  private static readonly List<TrackedEntry> _tracked;

  /// <summary>
  /// Live entries as of the last Checkpoint, the baseline for the next diff; empty before the first
  /// one.
  /// </summary>
  private static readonly List<TrackedEntry> _snapshot;

  private static readonly List<TrackedEntry> _alive;

  private static readonly List<TrackedEntry> _added;

  private static readonly List<TrackedEntry> _removed;

  /// <summary>
  /// Label of the previous checkpoint, shown as 'since' in the next header; null before any
  /// checkpoint or after an unlabeled one.
  /// </summary>
  private static string _checkpointLabel;

  private static bool _enabled;

  public static CallerInfo Caller { get; private set; }

  public static void Reset()
  {
    _tracked.Clear();
    _snapshot.Clear();
    _alive.Clear();
    _added.Clear();
    _removed.Clear();
    _checkpointLabel = null;
    _enabled = true;
    Caller = default(CallerInfo);
  }

  /// <summary>
  /// Calls and their argument evaluation are dropped unless BELRITRO_DEBUG is defined where the
  /// call is written.
  /// </summary>
  [Conditional("BELRITRO_DEBUG")]
  public static void Trace(object target)
  {
    if (!_enabled || target == null)
    {
      return;
    }
    if (_tracked.Count >= MaxEntries)
    {
      _enabled = false;
      UnityEngine.Debug.LogWarning("DebugTracker: " + MaxEntries + " objects traced; tracing stops until Reset.");
      return;
    }
    // Cleared first so that a trace which finds no usable frame does not keep the previous caller.
    Caller = default(CallerInfo);
    StackFrame[] frames = new StackTrace(1, true).GetFrames();
    for (int i = 0; i < frames.Length && i < MaxDepth; i++)
    {
      // Frames without a file name, and frames declared in DebugTracker itself, are skipped.
      if (frames[i].GetFileName() != null && frames[i].GetMethod()?.DeclaringType != typeof(DebugTracker))
      {
        Caller = new CallerInfo(frames[i].GetFileLineNumber(), frames[i].GetFileColumnNumber(), frames[i].GetFileName());
        break;
      }
    }
    string label = target.GetType().FullName + (Caller.IsEmpty ? "" : " at " + Path.GetFileName(Caller.FilePath) + ":" + Caller.Line);
    // The weak reference lets the target be collected, which checkpoints then detect; Generation
    // is captured once, here.
    _tracked.Add(new TrackedEntry { Target = new WeakReference(target), Id = _tracked.Count + 1, Generation = GC.GetGeneration(target), Label = label });
  }

  [Conditional("BELRITRO_DEBUG")]
  public static void Checkpoint([Optional] string label)
  {
    _alive.Clear();
    _alive.AddRange(_tracked.FindAll(entry => entry.Target.IsAlive));
    string since = _checkpointLabel == null ? "" : " since '" + _checkpointLabel + "'";
    // E.g. Checkpoint("B") after Checkpoint("A") logs under "DebugTracker checkpoint 'B' since
    // 'A'".
    CompareLists(_alive, _snapshot, "DebugTracker checkpoint '" + label + "'" + since, false);
    _snapshot.Clear();
    _snapshot.AddRange(_alive);
    _checkpointLabel = label;
  }

  [Conditional("BELRITRO_DEBUG")]
  public static void Flush()
  {
    _alive.Clear();
    _alive.AddRange(_tracked.FindAll(entry => entry.Target.IsAlive));
    CompareLists(_alive, _snapshot, "DebugTracker flush", true);
    Reset();
  }


  /// <summary>
  /// Matches entries by Id. New entries are current ones absent from previous; collected entries
  /// are previous ones absent from current, which means they died. E.g. previous {1,2,3} and
  /// current {2,3,4} give 3 alive, 1 new (#4), 1 collected (#1).
  /// </summary>
  private static void CompareLists(List<TrackedEntry> current, List<TrackedEntry> previous, string header, bool verbose)
  {
    _added.Clear();
    _added.AddRange(current.FindAll(entry => !previous.Exists(old => old.Id == entry.Id)));
    _removed.Clear();
    _removed.AddRange(previous.FindAll(old => !current.Exists(entry => entry.Id == old.Id)));
    var report = new StringBuilder(header).Append(": ").Append(current.Count).Append(" alive, ")
      .Append(_added.Count).Append(" new, ").Append(_removed.Count).Append(" collected");
    _added.ForEach(entry => report.AppendLine().Append("  + ").Append(FormatEntry(entry)));
    _removed.ForEach(entry => report.AppendLine().Append("  - ").Append(FormatEntry(entry)));
    if (verbose)
    {
      current.ForEach(entry => report.AppendLine().Append("  = ").Append(FormatEntry(entry)));
    }
    UnityEngine.Debug.Log(report.ToString());
  }

  private static string FormatEntry(TrackedEntry entry)
  {
    return "#" + entry.Id + " " + entry.Label + " (gen " + entry.Generation + ")";
  }

  static DebugTracker()
  {
    _tracked = new List<TrackedEntry>();
    _snapshot = new List<TrackedEntry>();
    _alive = new List<TrackedEntry>();
    _added = new List<TrackedEntry>();
    _removed = new List<TrackedEntry>();
    _enabled = true;
  }

  private struct TrackedEntry
  {
    public WeakReference Target;

    public int Id;

    public int Generation;

    public string Label;
  }

  public struct CallerInfo
  {
    public int Line;

    public int Column;

    private readonly string _filePath;

    internal CallerInfo(int line, int column, string filePath)
    {
      Line = line;
      Column = column;
      _filePath = filePath;
    }

    public bool IsEmpty
    {
      get
      {
        // True for default(CallerInfo); a caller found by Trace always has a non-null file path.
        return _filePath == null && Line == 0 && Column == 0;
      }
    }

    public string FilePath
    {
      get
      {
        return _filePath;
      }
    }
  }
}
