/*
 * Keeps one player's permission options in a dictionary keyed by permission, and reads each back
 * as an (Allowed, Value) pair. The Can… properties, Roles and VoteKickMode are all read through
 * ReadOption. When broadcast is set, WriteOption stores a value and then copies it into every
 * other player that RoomManager lists. Only the players whose stored value changes raise
 * PermissionChanged.
 */
using System.Collections.Generic;
using RecNet;
using RecNet.Permissions;
using Unity.Entities;

/// <summary>
/// A player in the room, holding its permission options. An option counts as allowed once it is
/// set, unless it is false.
/// </summary>
public class RoomParticipant : IPlayer
{
    private readonly Dictionary<RoomPermission, object> options = new Dictionary<RoomPermission, object>();

    public RoomParticipant(Entity entity, string nickname, Record permission)
    {
        Entity = entity;
        Nickname = nickname;
        Permission = permission;
    }

    public event PermissionHandler<RoomPermission> PermissionChanged;

    public Entity Entity { get; }

    public string Nickname { get; }

    public string DisplayName => Nickname;

    public Record Permission { get; }

    public bool IsHost => AccessGroupRegistry.GetAccessGroup(Permission).HasFlag(AccessGroupRegistry.AccessGroup.AG_HOST);

    public bool IsMuted { get; set; }

    public bool IsSpectator { get; set; }

    public bool IsReady { get; set; }

    public bool CanTalk => ReadOption<bool>(RoomPermission.CAN_TALK).Allowed;

    public bool CanInvite => ReadOption<bool>(RoomPermission.CAN_INVITE).Allowed;

    public bool CanStartGames => ReadOption<bool>(RoomPermission.CAN_START_GAMES).Allowed;

    public bool CanEditRoles => ReadOption<bool>(RoomPermission.CAN_EDIT_ROOM_ROLES).Allowed;

    public bool IsSelfRevived { get; set; }

    public bool IsDisconnected { get; set; }

    public bool IsVoting => VoteKickSession.Instance.Voters.Contains(Entity);

    public bool IsKicked { get; set; }

    /// <summary>
    /// Both an unset option and one stored as another type give a null Value, so an empty list is
    /// returned instead.
    /// </summary>
    public IReadOnlyList<string> Roles => ReadOption<List<string>>(RoomPermission.AUTO_ASSIGNED_GAME_ROLES).Value ?? new List<string>();

    public KickMode VoteKickMode => ReadOption<KickMode>(RoomPermission.VOTE_KICK_PERMISSION).Value;

    public (bool Allowed, T Value) ReadOption<T>(RoomPermission permission) where T : new()
    {
        if (!options.TryGetValue(permission, out object value))
        {
            return default;
        }
        // Allowed is false only for a stored boolean false, so a set KickMode or list counts as
        // allowed. An unset option gives (false, default). Value falls back to T's default when
        // the stored object isn't a T.
        return (!false.Equals(value), value is T typed ? typed : default);
    }

    /// <summary>
    /// A player's own write tells no one; each other player that the broadcast gives a new value
    /// tells its PermissionChanged listeners, as the room reports a change made elsewhere.
    /// </summary>
    public bool WriteOption<T>(RoomPermission permission, bool broadcast, T value)
    {
        // Writing a value equal to the stored one reports success and skips the broadcast.
        if (options.TryGetValue(permission, out object old) && Equals(old, value))
        {
            return true;
        }
        options[permission] = value;
        if (broadcast)
        {
            foreach (IPlayer other in RoomManager.Instance.GetPlayers(Entity))
            {
                // The old value is read before the write, so only players whose value really
                // changes raise the event. Writing with broadcast false keeps each copy from
                // spreading further.
                object previous = other.ReadOption<object>(permission).Value;
                other.WriteOption(permission, false, value);
                if (!Equals(previous, value) && other is RoomParticipant participant)
                {
                    participant.PermissionChanged?.Invoke(permission);
                }
            }
        }
        return true;
    }
}
