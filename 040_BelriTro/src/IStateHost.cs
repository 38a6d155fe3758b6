/*
 * Disposable Context contract that holds a settable GrabMode, raises StateChanged with two HandId
 * values, and can be reset.
 */
using System;

public interface IStateHost : IDisposable, Context
{
    event Action<HandId, HandId> StateChanged;

    GrabMode Current { get; set; }

    void Reset();
}
