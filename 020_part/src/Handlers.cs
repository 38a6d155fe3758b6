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
    }

    private void RemapIds(Dictionary<Guid, Guid> idMap, ResponsePayload response)
    {
    }

    private void RemapIds(Dictionary<Guid, Guid> idMap, StatusPayload status)
    {
    }
}

public sealed partial class RandomSeedHandler : ICommandHandler
{
    /// <summary>
    /// System.Random is not thread-safe. Because this one instance is shared, calls from several
    /// threads need outside locking.
    /// </summary>
    public static readonly Random SharedRandom;
}

public sealed partial class PassthroughHandler : ICommandHandler
{
}

public sealed partial class TimerHandler : ICommandHandler
{
}

public sealed partial class ReplyHandler : ICommandHandler
{
}

public sealed partial class QueueHandler : ICommandHandler
{
}

public sealed partial class ScriptHandler : ICommandHandler
{
}

public sealed partial class FrameHandler : ICommandHandler
{
}

public sealed partial class ConnectionHandler : ICommandHandler
{
}

public sealed partial class InputHandler : ICommandHandler
{
}

public sealed partial class OutputHandler : ICommandHandler
{
}

public sealed partial class LogHandler : ICommandHandler
{
}
