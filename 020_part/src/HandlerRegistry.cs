/*
 * Runs a fixed list of twelve command handlers over one entry item. Configure copies an id map's
 * entries into an alias dictionary, Attach wraps the item and aliases in a new session state with
 * empty counters, and Dispatch passes that one state to each handler in array order.
 */
using System;
using System.Collections.Generic;

public class HandlerRegistry
{
    private static readonly ICommandHandler[] Handlers;

    static HandlerRegistry()
    {
        Handlers = new ICommandHandler[]
        {
            new GuidMapHandler(), new RandomSeedHandler(), new PassthroughHandler(), new TimerHandler(),
            new ReplyHandler(), new QueueHandler(), new ScriptHandler(), new FrameHandler(),
            new ConnectionHandler(), new InputHandler(), new OutputHandler(), new LogHandler()
        };
    }

    /// <summary>
    /// Hands the item, with the id aliases to apply, to every handler.
    /// </summary>
    public static void Attach(EntryItem item, Dictionary<Guid, Guid> aliases)
    {
        Dispatch(new SessionState { Item = item, Aliases = aliases, Counters = new Dictionary<int, int>() });
    }

    public static void Configure(EntryItem item, IdentifierMap map)
    {
        // The new dictionary is a copy, so the state never shares the map's own storage.
        Attach(item, new Dictionary<Guid, Guid>(map.ReadOnlyEntries));
    }

    public static void Dispatch(SessionState state)
    {
        foreach (ICommandHandler handler in Handlers)
        {
            handler.Handle(state);
        }
    }
}
