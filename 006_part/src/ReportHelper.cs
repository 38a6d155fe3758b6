/*
 * Sends report messages to a sink delegate, or to Unity's Debug.Log when the sink is null.
 */
using System.Collections.Generic;
using UnityEngine;

public static class ReportHelper
{
	public static void Report(ReportSink sink, string message)
	{
		if (sink != null)
		{
			sink(message);
		}
		else
		{
			Debug.Log(message);
		}
	}

	public static void Report(IEnumerable<object> items, string message)
	{
		Debug.Log(message + ": " + string.Join(", ", items));
	}
}
