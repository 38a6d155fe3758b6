/*
 * Supplies an already-complete task and tasks that wait on a condition.
 */
using System;
using Il2CppDummyDll;

public interface ITaskSource
{
    // Properties
    ITaskHandle ReadyTask { get; }

    // Methods

    ITaskHandle WaitUntil(Func<bool> condition);
}
