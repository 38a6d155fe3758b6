/*
 * Contract for a disposable object held by IHand instances, with a primary hand, a settable owner
 * and a read-only list of holders, raising events for pickup, drop, throw, use, release, grab,
 * hover, touch and highlight.
 */
using System;
using System.Collections.Generic;

public interface IHoldable : IDisposable
{
    event RigidbodyEventHandler PickedUp;

    event RigidbodyEventHandler Dropped;

    event RigidbodyEventHandler2 Thrown;

    event Action Used;

    event Action Released;

    event Action<IHand> Grabbed;

    event Action<IHand> Hovered;

    event Action Touched;

    event Action<IHand> Highlighted;

    IReadOnlyList<IHand> Holders { get; }

    IHand Primary { get; }

    IHand Owner { get; set; }

    /// <summary>
    /// When immediate is omitted it is false, the same default as the flag that
    /// RigidbodyEventHandler2 passes to Thrown.
    /// </summary>
    void Hold(IHand hand, bool immediate = false);
}
