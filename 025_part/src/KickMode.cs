/// <summary>
/// Kick modes Vote, Instant and Off, with implicit values 0, 1 and 2.
/// </summary>
public enum KickMode
{
    Vote,
    Instant,
    Off
}
