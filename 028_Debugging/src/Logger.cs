/*
 * Forwards messages and scopes to one replaceable static sink, DefaultSink by default. Its three
 * methods compile away without BELRITRO_DEBUG, which leaves the scope argument unchanged; with a
 * null sink, output is dropped.
 */
using System;
using System.Diagnostics;

public class Logger
{
  private static Logger.ILogSink _sink = EventSinks.DefaultSink.Instance;

  [Conditional("BELRITRO_DEBUG")]
  public static void SetSink(Logger.ILogSink sink)
  {
    _sink = sink;
  }

  [Conditional("BELRITRO_DEBUG")]
  public static void Write(string message, LogChannel3 channel = LogChannel3.General)
  {
    _sink?.Log(channel, message);
  }

  [Conditional("BELRITRO_DEBUG")]
  public static void StartScope(string name, ref IDisposable scope, LogChannel3 channel = LogChannel3.General)
  {
    if (_sink != null)
    {
      scope = _sink.BeginScope(channel, name);
    }
  }

  public interface ILogSink
  {
    void Log(LogChannel3 channel, string message);

    IDisposable BeginScope(LogChannel3 channel, string name);
  }
}
