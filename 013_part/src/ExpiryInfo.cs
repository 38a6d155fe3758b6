/// <summary>
/// When a save snapshot expires; an optional value. Only named in signatures here.
/// </summary>
public struct ExpiryInfo
{
}
