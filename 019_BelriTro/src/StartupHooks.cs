/*
 * Declares a Unity startup hook that runs after the scene loads and does nothing.
 */
using UnityEngine;
using Il2CppDummyDll;

internal static class StartupHooks
{
	[RuntimeInitializeOnLoadMethod]
	private static void Initialize()
	{
	}
}
