/*
 * Turns synchronization on or off for every component in a list in one call, and skips null
 * entries.
 */
using System.Collections.Generic;

public static class ComponentListExtensions
{
    public static void ConnectAll(this IList<SyncedBehaviour> components)
    {
        foreach (SyncedBehaviour component in components)
        {
            // On a SyncedValueBase, this subscribes it and either takes the scope's value or sends
            // changes made offline.
            component?.SetConnected(true);
        }
    }

    public static void DisconnectAll(this IList<SyncedBehaviour> components)
    {
        foreach (SyncedBehaviour component in components)
        {
            component?.SetConnected(false);
        }
    }
}
