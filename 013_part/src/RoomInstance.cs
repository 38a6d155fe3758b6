/// <summary>
/// A room the player is in or joins. Only named in signatures here.
/// </summary>
public class RoomInstance
{
}
