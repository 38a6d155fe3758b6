// The start: does the host's part. Boots the engine stand-in (which runs the game's
// [RuntimeInitializeOnLoadMethod] hooks), ticks the frames asked for, then quits.
using UnityEngine;

public static class Program
{
	/// <summary>Frames ticked when none are given on the command line.</summary>
	public const int DefaultFrames = 10;

	public static int Main(string[] args)
	{
		int frames = args.Length > 0 ? int.Parse(args[0]) : DefaultFrames;
		EngineHost.Boot(typeof(Program).Assembly);
		for (int i = 0; i < frames && !EngineHost.QuitRequested; i++)
		{
			EngineHost.Tick();
		}
		EngineHost.Quit();
		Debug.Log("Ran " + Time.frameCount + " frames; quit.");
		return 0;
	}
}
