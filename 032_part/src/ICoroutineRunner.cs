/*
 * Runs coroutines that yield task handles. They can be started plainly, on a given Behaviour or
 * from an agent path. The runner also gives shared pause, resume and timing, and is disposable.
 */
using System;
using System.Collections.Generic;
using Il2CppDummyDll;
using UnityEngine;

public interface ICoroutineRunner : IDisposable
{
    // Properties
    ITimingInfo Timing { get; }

    // Methods

    ICoroutineHandle StartCoroutine(IEnumerator<ITaskHandle> routine);
    ICoroutineHandle StartCoroutineOn(Behaviour owner, IEnumerator<ITaskHandle> routine);
    ICoroutineHandle StartCoroutineFromPath(IAgentPath path, IEnumerator<ITaskHandle> routine);
    void Pause();
    void Resume();
}
