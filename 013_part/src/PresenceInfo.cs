/// <summary>
/// A player's presence in a room. Only named in signatures here.
/// </summary>
public class PresenceInfo
{
}
