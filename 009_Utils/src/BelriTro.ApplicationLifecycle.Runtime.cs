using System.Threading;

public static class MainThreadUtility
{
	/// <summary>
	/// Holds the thread that is treated as the main thread.
	/// </summary>
	private static Thread mainThread;

	public static bool IsEnabled
	{
		get
		{
			bool b;
			b = default(bool);
			return b;
		}
	}

	private static void Initialize()
	{
	}
}
