/// <summary>
/// The state of a cached connection. Only named in signatures here.
/// </summary>
public class CacheHandle
{
}
