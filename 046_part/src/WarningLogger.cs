using UnityEngine;

/// <summary>
/// Logger of warnings.
/// </summary>
internal static class WarningLogger
{
	/// <summary>
	/// Logs a warning.
	/// </summary>
	public static void LogWarning(string message)
	{
		Debug.LogWarning(message);
	}
}
