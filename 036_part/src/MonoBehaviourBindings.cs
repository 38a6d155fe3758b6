using System;
using UnityEngine;

/// <summary>
/// Extension methods that take a component and a callback and return a handle as IDisposable.
/// </summary>
public static class MonoBehaviourBindings
{
	public static IDisposable BindUpdate(this MonoBehaviour behaviour, Action callback, SchedulerKeys.EasingType easing)
	{
		return default(IDisposable);
	}

	public static IDisposable BindUpdate(this MonoBehaviour behaviour, Action<float> callback, SchedulerKeys.EasingType easing)
	{
		return default(IDisposable);
	}

	public static IDisposable BindOnce(this MonoBehaviour behaviour, Action callback)
	{
		return default(IDisposable);
	}

	public static IDisposable BindOnEnable(this MonoBehaviour behaviour, Action callback)
	{
		return default(IDisposable);
	}

	public static IDisposable BindOnDisable(this MonoBehaviour behaviour, Action callback)
	{
		return default(IDisposable);
	}

	public static IDisposable BindOnDestroy(this MonoBehaviour behaviour, Action callback)
	{
		return default(IDisposable);
	}

	public static IDisposable BindOnFixedUpdate(this MonoBehaviour behaviour, Action callback)
	{
		return default(IDisposable);
	}

	/// <summary>
	/// scaledTime defaults to true, so callers who want unscaled time must pass false explicitly.
	/// </summary>
	public static IDisposable BindTimed(this MonoBehaviour behaviour, float duration, Action<float> callback, SchedulerKeys.EasingType easing, bool scaledTime = true)
	{
		return default(IDisposable);
	}

	public static IDisposable BindTimedLoop(this MonoBehaviour behaviour, float duration, Action<float> callback, SchedulerKeys.EasingType easing, bool scaledTime = true)
	{
		return default(IDisposable);
	}

	/// <summary>
	/// Unlike BindTimed, this overload takes no easing argument.
	/// </summary>
	public static IDisposable BindTimedNoTarget(this MonoBehaviour behaviour, float duration, Action<float> callback, bool scaledTime = true)
	{
		return default(IDisposable);
	}

	public static IDisposable BindDeltaTime(this MonoBehaviour behaviour, Action<float> callback, bool scaledTime = true)
	{
		return default(IDisposable);
	}

	/// <summary>
	/// This takes a scaledTime flag too, which defaults to true even though the name says unscaled.
	/// </summary>
	public static IDisposable BindUnscaledDeltaTime(this MonoBehaviour behaviour, Action<float> callback, bool scaledTime = true)
	{
		return default(IDisposable);
	}

	public static IDisposable BindSmoothDelta(this MonoBehaviour behaviour, Action<float> callback, bool scaledTime = true)
	{
		return default(IDisposable);
	}

	public static IDisposable BindFixedDelta(this MonoBehaviour behaviour, Action<float> callback, bool scaledTime = true)
	{
		return default(IDisposable);
	}

	public static IDisposable BindRealtime(this MonoBehaviour behaviour, Action<float> callback, bool scaledTime = true)
	{
		return default(IDisposable);
	}

	public static IDisposable BindLateUpdateDelta(this MonoBehaviour behaviour, Action<float> callback, bool scaledTime = true)
	{
		return default(IDisposable);
	}

	public static IDisposable BindEndOfFrameDelta(this MonoBehaviour behaviour, Action<float> callback, bool scaledTime = true)
	{
		return default(IDisposable);
	}

	/// <summary>
	/// The duration is a float in seconds, matching the other timed overloads.
	/// </summary>
	public static IDisposable BindCountdown(this MonoBehaviour behaviour, float duration, Action<float> callback, bool scaledTime = true)
	{
		return default(IDisposable);
	}
}
