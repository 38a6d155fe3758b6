/// <summary>
/// Three access settings with implicit int values Off 0, Hosts 1 and Everyone 2.
/// </summary>
public enum AccessLevel
{
    Off,
    Hosts,
    Everyone
}
