/// <summary>
/// Whether a requested change is enabled; passed as an optional value. Only named in signatures here.
/// </summary>
public struct EnabledFlag
{
}
