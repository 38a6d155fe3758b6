// Stand-in for UnityEngine.Application: play state and quitting.
using System;

namespace UnityEngine
{
	public static class Application
	{
		public static bool isPlaying { get; internal set; }

		public static event Action quitting;

		/// <summary>Asks the engine to stop after the current frame.</summary>
		public static void Quit()
		{
			EngineHost.QuitRequested = true;
		}

		internal static void RaiseQuitting()
		{
			quitting?.Invoke();
		}

		internal static void Reset()
		{
			quitting = null;
		}

		/// <summary>False: the program runs as a player, never inside the editor.</summary>
		public static bool isEditor => false;
	}
}
