/// <summary>
/// A connection that RoomNavigator takes into and out of rooms.
/// </summary>
public interface IConnectionHandler : IRoomNavigation
{
}
