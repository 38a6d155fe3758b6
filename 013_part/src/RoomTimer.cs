/// <summary>
/// A timer kept in a session's history. Only named in signatures here.
/// </summary>
public class RoomTimer
{
}
