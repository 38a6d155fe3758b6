/// <summary>
/// The target of a cached request. Only named in signatures here.
/// </summary>
public class CacheTarget
{
}
