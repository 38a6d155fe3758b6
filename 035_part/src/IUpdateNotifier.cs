/*
 * Pairs a Refresh call with a Refreshed event for subscribers.
 */
using System;

public interface IUpdateNotifier {
    event Action Refreshed;
    void Refresh();
}
