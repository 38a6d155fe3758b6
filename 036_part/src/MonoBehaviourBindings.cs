/*
 * Turns per-frame callbacks into routines on a player-loop phase by wrapping them in one of three
 * sequences. Every calls back forever, OnChange fires on a condition's false-to-true edges, and
 * Timed reports progress from 0 to 1 over a duration. Each binding goes through
 * CoroutineExtensions.Run, and the routine it returns is handed back as an IDisposable, whose
 * Dispose cancels it silently. Most bindings pass the behaviour itself, so destroying it cancels
 * the routine. BindOnDestroy passes null so that its routine outlives the destruction it watches.
 * Sequences built on Every or OnChange end only through disposal or destruction.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class MonoBehaviourBindings
{
	public static IDisposable BindUpdate(this MonoBehaviour behaviour, Action callback, EaseType easing)
	{
		return CoroutineExtensions.Run(behaviour, PlayerLoop.LoopPhase.Update, Every(callback), easing);
	}

	public static IDisposable BindUpdate(this MonoBehaviour behaviour, Action<float> callback, EaseType easing)
	{
		// Time.deltaTime is read at each callback, not once at binding.
		return CoroutineExtensions.Run(behaviour, PlayerLoop.LoopPhase.Update, Every(() => callback(Time.deltaTime)), easing);
	}

	public static IDisposable BindOnce(this MonoBehaviour behaviour, Action callback)
	{
		// The cast holds because the handle comes from Run, whose CoroutineEnumerator2 implements
		// IDisposable.
		return (IDisposable)behaviour.PlayOnNextFrame(callback);
	}

	public static IDisposable BindOnEnable(this MonoBehaviour behaviour, Action callback)
	{
		// Fires on each change of isActiveAndEnabled from false to true, as seen at each Update
		// step. A behaviour that is already enabled at the first step does not fire.
		return CoroutineExtensions.Run(behaviour, PlayerLoop.LoopPhase.Update, OnChange(() => behaviour.isActiveAndEnabled, callback));
	}

	public static IDisposable BindOnDisable(this MonoBehaviour behaviour, Action callback)
	{
		// Negates the condition, so the callback fires on each change from enabled to disabled.
		return CoroutineExtensions.Run(behaviour, PlayerLoop.LoopPhase.Update, OnChange(() => !behaviour.isActiveAndEnabled, callback));
	}

	public static IDisposable BindOnDestroy(this MonoBehaviour behaviour, Action callback)
	{
		// The condition uses Unity's ==, so a destroyed behaviour reads as null. The callback
		// fires at the first step after destruction and not again, because the condition stays
		// true.
		return CoroutineExtensions.Run(null, PlayerLoop.LoopPhase.Update, OnChange(() => behaviour == null, callback));
	}

	public static IDisposable BindOnFixedUpdate(this MonoBehaviour behaviour, Action callback)
	{
		return CoroutineExtensions.Run(behaviour, PlayerLoop.LoopPhase.FixedUpdate, Every(callback));
	}

	public static IDisposable BindTimed(this MonoBehaviour behaviour, float duration, Action<float> callback, EaseType easing, bool scaledTime = true)
	{
		return CoroutineExtensions.Run(behaviour, PlayerLoop.LoopPhase.Update, Timed(duration, callback, scaledTime), easing);
	}

	public static IDisposable BindTimedLoop(this MonoBehaviour behaviour, float duration, Action<float> callback, EaseType easing, bool scaledTime = true)
	{
		// Repeat restarts Timed, so t climbs from near 0 to 1 in every cycle of `duration`
		// seconds.
		return CoroutineExtensions.Run(behaviour, PlayerLoop.LoopPhase.Update, CoroutineExtensions.Repeat(() => Timed(duration, callback, scaledTime)), easing);
	}

	public static IDisposable BindTimedNoTarget(this MonoBehaviour behaviour, float duration, Action<float> callback, bool scaledTime = true)
	{
		return CoroutineExtensions.Run(behaviour, PlayerLoop.LoopPhase.Update, Timed(duration, callback, scaledTime));
	}

	public static IDisposable BindDeltaTime(this MonoBehaviour behaviour, Action<float> callback, bool scaledTime = true)
	{
		// scaledTime chooses between the timeScale-affected delta and the unscaled delta.
		return CoroutineExtensions.Run(behaviour, PlayerLoop.LoopPhase.Update, Every(() => callback(scaledTime ? Time.deltaTime : Time.unscaledDeltaTime)));
	}

	public static IDisposable BindUnscaledDeltaTime(this MonoBehaviour behaviour, Action<float> callback, bool scaledTime = true)
	{
		return CoroutineExtensions.Run(behaviour, PlayerLoop.LoopPhase.Update, Every(() => callback(Time.unscaledDeltaTime)));
	}

	public static IDisposable BindSmoothDelta(this MonoBehaviour behaviour, Action<float> callback, bool scaledTime = true)
	{
		// Passes the smoothed delta when scaled, otherwise the raw unscaled delta.
		return CoroutineExtensions.Run(behaviour, PlayerLoop.LoopPhase.Update, Every(() => callback(scaledTime ? Time.smoothDeltaTime : Time.unscaledDeltaTime)));
	}

	public static IDisposable BindFixedDelta(this MonoBehaviour behaviour, Action<float> callback, bool scaledTime = true)
	{
		return CoroutineExtensions.Run(behaviour, PlayerLoop.LoopPhase.FixedUpdate, Every(() => callback(Time.fixedDeltaTime)));
	}

	public static IDisposable BindRealtime(this MonoBehaviour behaviour, Action<float> callback, bool scaledTime = true)
	{
		// The real-time mark is captured at binding. The first callback gets the real time since
		// the binding, and later callbacks get the time since the previous call, ignoring
		// timeScale.
		float last = Time.realtimeSinceStartup;
		return CoroutineExtensions.Run(behaviour, PlayerLoop.LoopPhase.Update, Every(() =>
		{
			float now = Time.realtimeSinceStartup;
			callback(now - last);
			// Advancing the mark after each call keeps the intervals back to back. For example,
			// marks at 10.0, 10.5 and 10.6 give 0.5 and then 0.1.
			last = now;
		}));
	}

	public static IDisposable BindLateUpdateDelta(this MonoBehaviour behaviour, Action<float> callback, bool scaledTime = true)
	{
		return CoroutineExtensions.Run(behaviour, PlayerLoop.LoopPhase.LateUpdate, Every(() => callback(scaledTime ? Time.deltaTime : Time.unscaledDeltaTime)));
	}

	public static IDisposable BindEndOfFrameDelta(this MonoBehaviour behaviour, Action<float> callback, bool scaledTime = true)
	{
		return CoroutineExtensions.Run(behaviour, PlayerLoop.LoopPhase.FinishFrameRendering, Every(() => callback(scaledTime ? Time.deltaTime : Time.unscaledDeltaTime)));
	}

	public static IDisposable BindCountdown(this MonoBehaviour behaviour, float duration, Action<float> callback, bool scaledTime = true)
	{
		// Reports the remaining time instead of the progress. For example, with a duration of 2
		// and t at 0.25 it passes 1.5, and it ends on 0.
		return CoroutineExtensions.Run(behaviour, PlayerLoop.LoopPhase.Update, Timed(duration, t => callback(duration * (1f - t)), scaledTime));
	}

	/// <summary>
	/// Calls back at every run of the loop phase, from the next one on.
	/// </summary>
	private static IEnumerator<LoadStep> Every(Action callback)
	{
		// Never ends, so the binding lasts until it is disposed or its behaviour is destroyed.
		while (true)
		{
			yield return null;
			callback();
		}
	}

	/// <summary>
	/// Calls back each time the condition turns true.
	/// </summary>
	private static IEnumerator<LoadStep> OnChange(Func<bool> condition, Action callback)
	{
		// The first sample is taken at the first step, because iterators run lazily.
		bool was = condition();
		while (true)
		{
			yield return null;
			bool now = condition();
			if (now && !was)
			{
				callback();
			}
			was = now;
		}
	}

	/// <summary>
	/// Calls back each frame with the part of the duration gone, from above 0 to exactly 1.
	/// </summary>
	private static IEnumerator<LoadStep> Timed(float duration, Action<float> callback, bool scaledTime)
	{
		// The start time is taken at the first step, on the clock that scaledTime selects.
		float start = scaledTime ? Time.time : Time.unscaledTime;
		float t;
		do
		{
			yield return null;
			float now = scaledTime ? Time.time : Time.unscaledTime;
			// Progress is clamped to 1. For example, 0.5 s into a 2 s duration gives 0.25. A
			// duration of 0 or less gives 1 at once, so there is exactly one callback.
			t = duration > 0f ? Math.Min((now - start) / duration, 1f) : 1f;
			callback(t);
		}
		while (t < 1f);
	}
}
