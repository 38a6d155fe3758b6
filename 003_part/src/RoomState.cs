/// <summary>
/// Snapshot model holding the room the state refers to.
/// </summary>
public class RoomState : ModelBase
{
	public readonly SessionInfo Room;
}
