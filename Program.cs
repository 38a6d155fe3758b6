// The start: does the host's part. Boots the engine stand-in (which runs the game's
// [RuntimeInitializeOnLoadMethod] hooks), creates the default ECS world with the game's systems
// (updated in the player loop), ticks the frames asked for, then quits and disposes the worlds.
using Unity.Entities;
using UnityEngine;

public static class Program
{
	/// <summary>Frames ticked when none are given on the command line.</summary>
	public const int DefaultFrames = 10;

	public static int Main(string[] args)
	{
		int frames = args.Length > 0 ? int.Parse(args[0]) : DefaultFrames;
		EngineHost.Boot(typeof(Program).Assembly);
		DefaultWorldInitialization.Initialize("Default World");
		for (int i = 0; i < frames && !EngineHost.QuitRequested; i++)
		{
			EngineHost.Tick();
		}
		EngineHost.Quit();
		Unity.Entities.World.DisposeAllWorlds();
		Debug.Log("Ran " + Time.frameCount + " frames; quit.");
		return 0;
	}
}
