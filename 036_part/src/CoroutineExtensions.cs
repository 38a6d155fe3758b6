/*
 * Starts small step sequences as routines that advance on a chosen player-loop phase. Each public
 * starter builds a sequence and hands it to Run. RunTimedSequence calls an action on every step,
 * RunDelayedSequence waits and then calls once, RunOnce calls on the next step, and Repeat
 * restarts a sequence from a factory. Run takes the routine's first step at once. It then
 * registers a closure on the phase system's UpdateHandler, and the closure takes one step per run
 * of that system and removes itself once the routine stops.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;

/// <summary>
/// Convenience starters: most return an ICoroutineHandle, while PlayTimed returns only an
/// IDisposable.
/// </summary>
public static class CoroutineExtensions
{
	/// <summary>
	/// Calls the action on every step, at least once, until Time.time passes the end time. With a
	/// duration of 0 the action runs once and the sequence ends.
	/// </summary>
	private static IEnumerator<LoadStep> RunTimedSequence(float duration, EaseType easing, Action action)
	{
		// Iterator bodies run lazily, so the end time is fixed at the first step rather than when
		// the sequence is built.
		float end = Time.time + duration;
		do
		{
			yield return null;
			action();
		}
		while (Time.time < end);
	}

	/// <summary>
	/// Ends only when both a later frame has begun and the end time has passed. It then calls the
	/// action, if there is one.
	/// </summary>
	private static IEnumerator<LoadStep> RunDelayedSequence(float duration, EaseType easing, Action action)
	{
		float end = Time.time + duration;
		// Remembering the frame means a zero or negative duration still waits past the current
		// frame. For example, PlayAfterFrame with 0 seconds fires in a later frame, never in the
		// frame it was started.
		int frame = Time.frameCount;
		while (Time.frameCount == frame || Time.time < end)
		{
			yield return null;
		}
		// A null action, as CreateTimer passes, makes the sequence a pure wait that just ends.
		action?.Invoke();
	}

	public static IDisposable PlayTimed(this MonoBehaviour behaviour, float duration, Action action)
	{
		return Run(behaviour, PlayerLoop.LoopPhase.Update, RunTimedSequence(duration, default(EaseType), action));
	}

	public static ICoroutineHandle CreateTimer(this MonoBehaviour behaviour, float duration)
	{
		// The returned handle's routine ends after the duration without calling anything.
		return Run(behaviour, PlayerLoop.LoopPhase.Update, RunDelayedSequence(duration, default(EaseType), null));
	}

	public static ICoroutineHandle PlayTimedWithTarget(this MonoBehaviour behaviour, float duration, EaseType easing, Action action)
	{
		return Run(behaviour, PlayerLoop.LoopPhase.Update, RunTimedSequence(duration, easing, action), easing);
	}

	public static ICoroutineHandle PlayOnNextFrame(this MonoBehaviour behaviour, Action action)
	{
		return StartInternal(behaviour, default(EaseType), action);
	}

	public static ICoroutineHandle PlayAfterFrame(this MonoBehaviour behaviour, Action action)
	{
		// Uses the zero-delay wait on the PostUpdate phase instead of Update.
		return Run(behaviour, PlayerLoop.LoopPhase.PostUpdate, RunDelayedSequence(0f, default(EaseType), action));
	}

	public static ICoroutineHandle PlayWithOptions(this MonoBehaviour behaviour, Action action, [Optional] ICoroutineOwner owner)
	{
		return StartInternal(behaviour, default(EaseType), action, owner);
	}

	public static ICoroutineHandle PlayOnFixedUpdate(this MonoBehaviour behaviour, Action action)
	{
		return Run(behaviour, PlayerLoop.LoopPhase.FixedUpdate, RunOnce(action));
	}

	public static ICoroutineHandle PlayOnLateUpdate(this MonoBehaviour behaviour, Action action)
	{
		return Run(behaviour, PlayerLoop.LoopPhase.LateUpdate, RunOnce(action));
	}

	public static ICoroutineHandle PlayOnEndOfFrame(this MonoBehaviour behaviour, Action action)
	{
		return Run(behaviour, PlayerLoop.LoopPhase.FinishFrameRendering, RunOnce(action));
	}

	/// <summary>
	/// Defers the action past the current frame on Update, with no delay in seconds.
	/// </summary>
	private static ICoroutineHandle StartInternal(MonoBehaviour behaviour, EaseType easing, Action action, [Optional] ICoroutineOwner owner)
	{
		return Run(behaviour, PlayerLoop.LoopPhase.Update, RunDelayedSequence(0f, easing, action), easing);
	}

	public static ICoroutineHandle PlayDelayed(this MonoBehaviour behaviour, float seconds, Action action)
	{
		return Run(behaviour, PlayerLoop.LoopPhase.Update, RunDelayedSequence(seconds, default(EaseType), action));
	}

	public static ICoroutineHandle PlayRepeating(this MonoBehaviour behaviour, float seconds, Action action)
	{
		// Each cycle builds a fresh delayed sequence, so the action fires once per interval of at
		// least one frame and `seconds`, repeatedly.
		return Run(behaviour, PlayerLoop.LoopPhase.Update, Repeat(() => RunDelayedSequence(seconds, default(EaseType), action)));
	}

	public static ICoroutineHandle PlayLooped(this MonoBehaviour behaviour, float seconds, Action action)
	{
		// Each cycle calls the action on every step for `seconds`, then a new cycle starts with a
		// new end time.
		return Run(behaviour, PlayerLoop.LoopPhase.Update, Repeat(() => RunTimedSequence(seconds, default(EaseType), action)));
	}

	public static ICoroutineHandle PlayPingPong(this MonoBehaviour behaviour, float seconds, Action action)
	{
		return Run(behaviour, PlayerLoop.LoopPhase.Update, Repeat(() => RunTimedSequence(seconds, default(EaseType), action)));
	}

	/// <summary>
	/// Runs the action at the next run of the routine's loop phase, which may be in this frame.
	/// </summary>
	private static IEnumerator<LoadStep> RunOnce(Action action)
	{
		yield return null;
		action();
	}

	/// <summary>
	/// Runs a fresh sequence from the factory each time the last one ends, until cancelled.
	/// </summary>
	internal static IEnumerator<LoadStep> Repeat(Func<IEnumerator<LoadStep>> sequence)
	{
		// Never ends by itself. Only cancelling the routine, or destroying its behaviour, stops
		// it.
		while (true)
		{
			// The factory is called once per cycle, so every cycle starts with fresh iterator
			// state.
			IEnumerator<LoadStep> steps = sequence();
			while (steps.MoveNext())
			{
				yield return steps.Current;
			}
		}
	}

	/// <summary>
	/// Starts a routine over the sequence: it takes its first step now, then a step each time the
	/// phase's loop system runs, until it ends, is cancelled, or the behaviour (if any) is destroyed.
	/// </summary>
	internal static CoroutineEnumerator2 Run(MonoBehaviour behaviour, PlayerLoop.LoopPhase phase, IEnumerator<LoadStep> sequence, EaseType easing = default(EaseType))
	{
		// Schedule is set before the first step so that step already sees the easing.
		var routine = new CoroutineEnumerator2(sequence) { Schedule = easing };
		// A routine that stops on its very first step is returned without being registered on any
		// loop system.
		if (!routine.MoveNext())
		{
			return routine;
		}
		SampleBuffer handler = PlayerLoop.GetOrCreateSystem(phase).UpdateHandler;
		// The delegate is declared first so that the lambda can refer to itself when it
		// unregisters.
		Action step = null;
		step = () =>
		{
			// Unity's == reports a destroyed object as null while the reference itself is still
			// non-null. A genuinely null behaviour, as BindOnDestroy passes, therefore skips this
			// check.
			if (!ReferenceEquals(behaviour, null) && behaviour == null)
			{
				// Cancels silently so the MoveNext below can end the routine and unregister it.
				routine.Cancel(true);
			}
			if (!routine.MoveNext())
			{
				// Unregisters once the routine has stopped, so a finished routine costs nothing on
				// later frames.
				handler.Remove(step);
			}
		};
		handler.Add(step);
		return routine;
	}
}
