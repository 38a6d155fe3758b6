/// <summary>
/// The key of a cached room record. Only named in signatures here.
/// </summary>
public class CacheKey
{
}
