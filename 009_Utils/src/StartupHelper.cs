/*
 * Before the first scene loads, clears the quitting flag and creates a persistent object whose
 * quit callback later sets it.
 */
using BelriTro.Utils;
using UnityEngine;

public static class StartupHelper
{
	public static bool IsQuitting { get; private set; }

	[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
	private static void Initialize()
	{
		IsQuitting = false;
		var quitBehavior = new GameObject(nameof(ApplicationQuitBehavior), typeof(ApplicationQuitBehavior));
		// Keeping the object across scene changes lets its OnApplicationQuit still run at exit.
		Object.DontDestroyOnLoad(quitBehavior);
	}

	internal static void Shutdown()
	{
		IsQuitting = true;
	}
}
