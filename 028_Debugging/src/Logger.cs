using System;
using System.Diagnostics;

public static class Logger
{
  private static Logger.ILogSink _sink;

  [Conditional("BELRITRO_DEBUG")]
  public static void SetSink(Logger.ILogSink sink)
  {
  }

  [Conditional("BELRITRO_DEBUG")]
  public static void Write(string message, LogChannel3 channel = LogChannel3.General)
  {
  }

  /// <summary>
  /// Conditional methods must return void, so the scope comes back through the ref parameter. When
  /// the call is compiled out, the caller's variable keeps its value.
  /// </summary>
  [Conditional("BELRITRO_DEBUG")]
  public static void StartScope(string name, ref IDisposable scope, LogChannel3 channel = LogChannel3.General)
  {
  }

  public interface ILogSink
  {
    void Log(LogChannel3 channel, string message);

    IDisposable BeginScope(LogChannel3 channel, string name);
  }
}
