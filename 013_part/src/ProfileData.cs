/// <summary>
/// A player profile. Only named in signatures here.
/// </summary>
public class ProfileData
{
}
