/// <summary>
/// Supplies the current room's IPlayer; PermissionCache falls back to RoomHost when RoomManager has
/// no provider.
/// </summary>
public interface IRoomProvider
{
    IPlayer CurrentRoom { get; }
}
