// Stand-in for UnityEngine.LowLevel.PlayerLoop: reads and replaces the loop EngineHost.Tick runs.
namespace UnityEngine.LowLevel
{
	public static class PlayerLoop
	{
		public static PlayerLoopSystem GetCurrentPlayerLoop()
		{
			return EngineHost.CurrentLoop;
		}

		public static void SetPlayerLoop(PlayerLoopSystem loop)
		{
			EngineHost.CurrentLoop = loop;
		}
	}
}
