/*
 * DefaultSink writes channel entries and messages to the Unity console, indented by two spaces for
 * each open scope.
 */
using System;
using UnityEngine;

public static class EventSinks
{
  public interface ISinkHandler
  {
    void Handle(LogChannel channel);
  }

  /// <summary>
  /// Writes to the engine's log, each line indented by the scopes open around it.
  /// </summary>
  public sealed class DefaultSink : ISinkHandler, Logger.ILogSink
  {
    public static readonly DefaultSink Instance;

    private int _depth;

    public void Handle(LogChannel channel)
    {
      Debug.Log(new string(' ', 2 * _depth) + LogFormatter.FormatEntry(channel, ""));
    }

    public void Log(LogChannel3 channel, string message)
    {
      Debug.Log(new string(' ', 2 * _depth) + "[" + channel + "] " + message);
    }

    public IDisposable BeginScope(LogChannel3 channel, string name)
    {
      Log(channel, name);
      // ActionScope sets _depth to _depth + 1 now and restores the captured depth on Dispose, e.g.
      // 0 to 1 and back to 0; disposing scopes out of order restores each scope's own starting
      // depth.
      return new ActionScope<int>(depth => _depth = depth, _depth + 1, _depth);
    }

    static DefaultSink()
    {
      Instance = new DefaultSink();
    }
  }
}
