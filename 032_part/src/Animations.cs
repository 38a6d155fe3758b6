/*
 * Keeps a static current and previous task handle for animation steps. StartTween, WaitUntil and
 * AwaitPromise each wrap delegates in a new TaskHandle and pass it through Begin, which shifts the
 * current handle into the last slot before storing the new one. The static constructor builds the
 * shared idle, ready and failed handles first, so both slots start as the idle handle.
 */
using System;
using Il2CppDummyDll;
using UnityEngine;

public static partial class Animations
{
    // Fields
    private static ITaskHandle currentTask;
    private static ITaskHandle lastTask;
    private static ITaskHandle idleTask;
    private static ITaskHandle readyTask;
    private static ITaskHandle failedTask;

    // Methods

    /// <summary>
    /// Builds the shared handles: idle (not started), ready (done) and failed (cancelled).
    /// </summary>
    private static void Initialize()
    {
        idleTask = new TaskHandle(() => 0f, () => false, () => false);
        readyTask = new TaskHandle(() => 1f, () => false, () => false);
        failedTask = new TaskHandle(() => 0f, () => false, () => true);
        currentTask = idleTask;
        lastTask = idleTask;
    }

    public static ITaskHandle CurrentTask => currentTask;

    public static ITaskHandle LastTask => lastTask;

    public static ITaskHandle IdleTask => idleTask;

    public static ITaskHandle ReadyTask => readyTask;

    public static ITaskHandle FailedTask => failedTask;

    public static ITaskHandle StartTween(float duration, EaseType easeType = default)
    {
        float start = Time.time;
        // Progress is elapsed time over duration, clamped to 1. For example, with duration 2, 0.5
        // seconds in gives 0.25. A zero or negative duration yields 1 at once and avoids dividing
        // by zero.
        Func<float> progress = () => duration > 0f ? Math.Min((Time.time - start) / duration, 1f) : 1f;
        return Begin(new TaskHandle(progress, () => progress() < 1f, () => false));
    }

    public static ITaskHandle WaitUntil(Func<bool> condition)
    {
        // The condition is evaluated again on every query and is not cached, so progress jumps
        // straight from 0 to 1.
        return Begin(new TaskHandle(() => condition() ? 1f : 0f, () => !condition(), () => false));
    }

    /// <summary>
    /// Follows the promise: running while pending, done when fulfilled, cancelled when rejected.
    /// </summary>
    public static ITaskHandle AwaitPromise(IPromise2 promise)
    {
        return Begin(new TaskHandle(() => promise.IsFulfilled ? 1f : 0f, () => promise.IsPending, () => promise.IsRejected));
    }

    private static ITaskHandle Begin(ITaskHandle task)
    {
        // Only one step of history is kept, so each call overwrites the earlier last task.
        lastTask = currentTask;
        currentTask = task;
        return task;
    }

    static Animations()
    {
        Initialize();
    }
}
