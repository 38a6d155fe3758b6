public static class StartupHelper
{
	/// <summary>
	/// Private setter, so only this class can mark shutdown.
	/// </summary>
	private static bool IsQuitting { get; set; }

	private static void Initialize()
	{
	}

	internal static void Shutdown()
	{
	}
}
