/*
 * Task state that callers poll: progress, whether it is running, and whether it was cancelled.
 */
using System;
using Il2CppDummyDll;

public interface ITaskHandle
{
    // Properties
    float Progress { get; }
    bool IsRunning { get; }

    // Methods

    bool IsCancelled();
}
