using System;
using Il2CppDummyDll;

public static partial class Animations
{
    // Fields
    private static ITaskHandle currentTask;
    private static ITaskHandle lastTask;
    private static ITaskHandle idleTask;
    private static ITaskHandle readyTask;
    private static ITaskHandle failedTask;

    // Methods

    private static void Initialize() { }

    /// <summary>
    /// The static task properties are get-only, so callers can read these shared handles but cannot
    /// replace them.
    /// </summary>
    public static ITaskHandle CurrentTask { get; }

    public static ITaskHandle LastTask { get; }

    public static ITaskHandle IdleTask { get; }

    public static ITaskHandle ReadyTask { get; }

    public static ITaskHandle FailedTask { get; }

    /// <summary>
    /// Leaving easeType out passes default(EaseType), which is the enum's zero value.
    /// </summary>
    public static ITaskHandle StartTween(float duration, EaseType easeType = default) { return null; }

    public static ITaskHandle WaitUntil(Func<bool> condition) { return null; }

    public static ITaskHandle AwaitPromise(IPromise promise) { return null; }

    static Animations() { }
}
