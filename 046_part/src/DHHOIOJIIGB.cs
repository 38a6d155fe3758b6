using UnityEngine;

/// <summary>
/// Logger under its obfuscated name.
/// </summary>
internal static class DHHOIOJIIGB
{
	/// <summary>
	/// Logs a warning.
	/// </summary>
	public static void NADCDOIHCBN(string message)
	{
		Debug.LogWarning(message);
	}
}
