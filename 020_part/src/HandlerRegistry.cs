using System;
using System.Collections.Generic;

public class HandlerRegistry
{
    /// <summary>
    /// A static array, so every caller shares the same set of handlers.
    /// </summary>
    private static readonly ICommandHandler[] Handlers;

    public static void Attach(EntryItem item, Dictionary<Guid, Guid> aliases)
    {
    }

    public static void Configure(EntryItem item, IdentifierMap map)
    {
    }

    /// <summary>
    /// The state is passed by value. Reassigning its fields here does not reach the caller, but its
    /// dictionaries are shared.
    /// </summary>
    public static void Dispatch(SessionState state)
    {
    }
}
