/// <summary>
/// Wraps a single read-only room session description.
/// </summary>
public class RoomState : SessionModelBase
{
	public readonly SessionInfo Room;
}
