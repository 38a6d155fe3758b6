using System.Collections.Generic;

public static class ReportHelper
{
	/// <summary>
	/// One overload writes to a sink, the other takes any sequence of objects.
	/// </summary>
	public static void Report(ReportSink sink, string message)
	{
	}

	public static void Report(IEnumerable<object> items, string message)
	{
	}
}
