/// <summary>
/// The state of the room sessions of a record source. Only named in signatures here.
/// </summary>
public class RoomSessionState
{
}
