/// <summary>
/// Four distance bands, Near, Far, Dynamic and None, numbered 0 to 3.
/// </summary>
public enum DistanceBand
{
    Near,
    Far,
    Dynamic,
    None
}
