/*
 * Records the thread that runs startup before the first scene loads, so IsEnabled can report
 * whether the caller is on that thread.
 */
using System.Threading;
using UnityEngine;

public static class MainThreadUtility
{
	private static Thread mainThread;

	public static bool IsEnabled
	{
		get
		{
			bool b;
			// Before Initialize runs, mainThread is null, so this is false on every thread.
			b = mainThread == Thread.CurrentThread;
			return b;
		}
	}

	[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
	private static void Initialize()
	{
		mainThread = Thread.CurrentThread;
	}
}
