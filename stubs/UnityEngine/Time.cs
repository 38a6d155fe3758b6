// Stand-in for UnityEngine.Time: frame time, advanced by EngineHost.Tick at a fixed step.
using System.Diagnostics;

namespace UnityEngine
{
	public static class Time
	{
		private static readonly Stopwatch clock = Stopwatch.StartNew();

		private static double scaledClock;

		private static double unscaledClock;

		public static float time => (float)scaledClock;

		public static float deltaTime { get; internal set; }

		public static float unscaledTime => (float)unscaledClock;

		/// <summary>Every frame of the stand-in is as long as the last, so the smoothed delta is the delta.</summary>
		public static float smoothDeltaTime => deltaTime;

		public static float unscaledDeltaTime { get; internal set; }

		public static float timeScale { get; set; } = 1f;

		public static float fixedDeltaTime { get; set; } = 0.02f;

		public static int frameCount { get; internal set; }

		public static float realtimeSinceStartup => (float)clock.Elapsed.TotalSeconds;

		internal static void Reset()
		{
			scaledClock = unscaledClock = 0d;
			deltaTime = unscaledDeltaTime = 0f;
			timeScale = 1f;
			frameCount = 0;
		}

		internal static void Advance(float step)
		{
			frameCount++;
			unscaledDeltaTime = step;
			unscaledClock += step;
			deltaTime = step * timeScale;
			scaledClock += deltaTime;
		}
	}
}
