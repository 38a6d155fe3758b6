/// <summary>
/// Receives the messages ReportHelper.Report writes to it.
/// </summary>
public delegate void ReportSink(string message);
