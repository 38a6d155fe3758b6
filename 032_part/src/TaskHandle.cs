using System;

/// <summary>
/// A task handle that reads its progress and state from the functions it is given.
/// </summary>
internal sealed class TaskHandle : ITaskHandle
{
    private readonly Func<float> progress;
    private readonly Func<bool> isRunning;
    private readonly Func<bool> isCancelled;

    public TaskHandle(Func<float> progress, Func<bool> isRunning, Func<bool> isCancelled)
    {
        this.progress = progress;
        this.isRunning = isRunning;
        this.isCancelled = isCancelled;
    }

    public float Progress => progress();

    public bool IsRunning => isRunning();

    public bool IsCancelled()
    {
        return isCancelled();
    }
}
