using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;

/// <summary>
/// Convenience starters: most return a CoroutineHandle, while PlayTimed returns only an
/// IDisposable.
/// </summary>
public static class CoroutineExtensions
{
	/// <summary>
	/// Yields LoadStep items rather than plain objects, so these sequences are typed enumerators.
	/// </summary>
	private static IEnumerator<LoadStep> RunTimedSequence(float duration, SchedulerKeys.EasingType easing, Action action)
	{
		return default(IEnumerator<LoadStep>);
	}

	private static IEnumerator<LoadStep> RunDelayedSequence(float duration, SchedulerKeys.EasingType easing, Action action)
	{
		return default(IEnumerator<LoadStep>);
	}

	public static IDisposable PlayTimed(this MonoBehaviour behaviour, float duration, Action action)
	{
		return default(IDisposable);
	}

	public static CoroutineHandle CreateTimer(this MonoBehaviour behaviour, float duration)
	{
		return default(CoroutineHandle);
	}

	public static CoroutineHandle PlayTimedWithTarget(this MonoBehaviour behaviour, float duration, SchedulerKeys.EasingType easing, Action action)
	{
		return default(CoroutineHandle);
	}

	public static CoroutineHandle PlayOnNextFrame(this MonoBehaviour behaviour, Action action)
	{
		return default(CoroutineHandle);
	}

	public static CoroutineHandle PlayAfterFrame(this MonoBehaviour behaviour, Action action)
	{
		return default(CoroutineHandle);
	}

	/// <summary>
	/// The owner is marked Optional, so callers may leave it out and it arrives as null.
	/// </summary>
	public static CoroutineHandle PlayWithOptions(this MonoBehaviour behaviour, Action action, [Optional] ICoroutineOwner owner)
	{
		return default(CoroutineHandle);
	}

	public static CoroutineHandle PlayOnFixedUpdate(this MonoBehaviour behaviour, Action action)
	{
		return default(CoroutineHandle);
	}

	public static CoroutineHandle PlayOnLateUpdate(this MonoBehaviour behaviour, Action action)
	{
		return default(CoroutineHandle);
	}

	public static CoroutineHandle PlayOnEndOfFrame(this MonoBehaviour behaviour, Action action)
	{
		return default(CoroutineHandle);
	}

	/// <summary>
	/// Shared by the public starters; easing is passed in by the caller.
	/// </summary>
	private static CoroutineHandle StartInternal(MonoBehaviour behaviour, SchedulerKeys.EasingType easing, Action action, [Optional] ICoroutineOwner owner)
	{
		return default(CoroutineHandle);
	}

	/// <summary>
	/// Repeating, looped and ping-pong runs share this signature of a seconds value and an action.
	/// </summary>
	public static CoroutineHandle PlayDelayed(this MonoBehaviour behaviour, float seconds, Action action)
	{
		return default(CoroutineHandle);
	}

	public static CoroutineHandle PlayRepeating(this MonoBehaviour behaviour, float seconds, Action action)
	{
		return default(CoroutineHandle);
	}

	public static CoroutineHandle PlayLooped(this MonoBehaviour behaviour, float seconds, Action action)
	{
		return default(CoroutineHandle);
	}

	public static CoroutineHandle PlayPingPong(this MonoBehaviour behaviour, float seconds, Action action)
	{
		return default(CoroutineHandle);
	}
}
