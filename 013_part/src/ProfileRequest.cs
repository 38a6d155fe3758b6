/// <summary>
/// A request for a player profile. Only named in signatures here.
/// </summary>
public class ProfileRequest
{
}
