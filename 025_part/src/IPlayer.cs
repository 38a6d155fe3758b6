using RecNet.Permissions;

/// <summary>
/// A participant combines room options, membership and permission-change events.
/// </summary>
public interface IPlayer : IRoomOptions, IRoomMember, IPermissionNotifier<RoomPermission>
{
    string Nickname { get; }

    Record Permission { get; }

    (bool Allowed, T Value) ReadOption<T>(RoomPermission permission) where T : new();

    /// <summary>
    /// The broadcast flag controls whether the new option value is sent to the other players.
    /// </summary>
    bool WriteOption<T>(RoomPermission permission, bool broadcast, T value);
}
