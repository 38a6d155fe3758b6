/*
 * Read-only view of one room member's flags and capabilities, such as host, mute, spectator and
 * kick state, plus its role names and vote-kick mode.
 */
using System.Collections.Generic;
using RecNet.Permissions;

public interface IRoomOptions
{
    bool IsHost { get; }

    bool IsMuted { get; }

    bool IsSpectator { get; }

    bool IsReady { get; }

    bool CanTalk { get; }

    bool CanInvite { get; }

    bool CanStartGames { get; }

    bool CanEditRoles { get; }

    bool IsSelfRevived { get; }

    bool IsDisconnected { get; }

    bool IsVoting { get; }

    bool IsKicked { get; }

    IReadOnlyList<string> Roles { get; }

    KickMode VoteKickMode { get; }
}
