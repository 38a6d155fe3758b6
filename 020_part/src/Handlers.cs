using System;
using System.Collections.Generic;

public sealed partial class GuidMapHandler : ICommandHandler
{
    /// <summary>
    /// The overload is picked from the payload's static type. A payload typed as a base class will
    /// not reach these methods.
    /// </summary>
    private void RemapIds(Dictionary<Guid, Guid> idMap, RequestPayload request)
    {
        request.TargetId = idMap.TryGetValue(request.TargetId, out Guid id) ? id : request.TargetId;
    }

    private void RemapIds(Dictionary<Guid, Guid> idMap, ResponsePayload response)
    {
        response.SourceId = idMap.TryGetValue(response.SourceId, out Guid id) ? id : response.SourceId;
    }

    private void RemapIds(Dictionary<Guid, Guid> idMap, StatusPayload status)
    {
        status.ViewId = idMap.TryGetValue(status.ViewId, out Guid id) ? id : status.ViewId;
    }

    /// <summary>
    /// Points the views the item's payloads name at their new ids.
    /// </summary>
    public void Handle(SessionState state)
    {
        if (state.Aliases == null)
        {
            return;
        }
        if (state.Item.Request != null)
        {
            RemapIds(state.Aliases, state.Item.Request);
        }
        if (state.Item.Response != null)
        {
            RemapIds(state.Aliases, state.Item.Response);
        }
        if (state.Item.Status != null)
        {
            RemapIds(state.Aliases, state.Item.Status);
        }
    }
}

public sealed partial class RandomSeedHandler : ICommandHandler
{
    /// <summary>
    /// System.Random is not thread-safe. Because this one instance is shared, calls from several
    /// threads need outside locking.
    /// </summary>
    public static readonly Random SharedRandom = new Random();

    /// <summary>
    /// Gives the item a new seed, so each loaded copy draws its own numbers.
    /// </summary>
    public void Handle(SessionState state)
    {
        lock (SharedRandom)
        {
            state.Item.Seed = SharedRandom.Next(1, int.MaxValue);
        }
    }
}

public sealed partial class PassthroughHandler : ICommandHandler
{
    /// <summary>
    /// Nothing in the code tells what this handler changes in a session state, so it changes
    /// nothing.
    /// </summary>
    public void Handle(SessionState state)
    {
    }
}

public sealed partial class TimerHandler : ICommandHandler
{
    /// <summary>
    /// Nothing in the code tells what this handler changes in a session state, so it changes
    /// nothing.
    /// </summary>
    public void Handle(SessionState state)
    {
    }
}

public sealed partial class ReplyHandler : ICommandHandler
{
    /// <summary>
    /// Nothing in the code tells what this handler changes in a session state, so it changes
    /// nothing.
    /// </summary>
    public void Handle(SessionState state)
    {
    }
}

public sealed partial class QueueHandler : ICommandHandler
{
    /// <summary>
    /// Nothing in the code tells what this handler changes in a session state, so it changes
    /// nothing.
    /// </summary>
    public void Handle(SessionState state)
    {
    }
}

public sealed partial class ScriptHandler : ICommandHandler
{
    /// <summary>
    /// Nothing in the code tells what this handler changes in a session state, so it changes
    /// nothing.
    /// </summary>
    public void Handle(SessionState state)
    {
    }
}

public sealed partial class FrameHandler : ICommandHandler
{
    /// <summary>
    /// Nothing in the code tells what this handler changes in a session state, so it changes
    /// nothing.
    /// </summary>
    public void Handle(SessionState state)
    {
    }
}

public sealed partial class ConnectionHandler : ICommandHandler
{
    /// <summary>
    /// Nothing in the code tells what this handler changes in a session state, so it changes
    /// nothing.
    /// </summary>
    public void Handle(SessionState state)
    {
    }
}

public sealed partial class InputHandler : ICommandHandler
{
    /// <summary>
    /// Nothing in the code tells what this handler changes in a session state, so it changes
    /// nothing.
    /// </summary>
    public void Handle(SessionState state)
    {
    }
}

public sealed partial class OutputHandler : ICommandHandler
{
    /// <summary>
    /// Nothing in the code tells what this handler changes in a session state, so it changes
    /// nothing.
    /// </summary>
    public void Handle(SessionState state)
    {
    }
}

public sealed partial class LogHandler : ICommandHandler
{
    /// <summary>
    /// Nothing in the code tells what this handler changes in a session state, so it changes
    /// nothing.
    /// </summary>
    public void Handle(SessionState state)
    {
    }
}
