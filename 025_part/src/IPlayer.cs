using RecNet.Permissions;

/// <summary>
/// A participant combines room options, membership and permission-change events.
/// </summary>
public interface IPlayer : IRoomOptions, IRoomMember, IPermissionNotifier<RoomPermission>
{
    string Nickname { get; }

    Record Permission { get; }

    (bool Allowed, T Value) ReadOption<T>(RoomPermission permission) where T : new();
}
