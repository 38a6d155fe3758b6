/*
 * Disposable contract with a readable and writable interval, a write-only callback, and start,
 * stop and reset operations.
 */
using System;

public interface ITaskScheduler : IDisposable
{
    TimeSpan Interval { get; set; }

    Action Callback { set; }

    void Start();

    void Stop();

    void Reset();
}
