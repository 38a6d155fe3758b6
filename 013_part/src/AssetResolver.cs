/// <summary>
/// Resolves the assets of a room. Only named in signatures here.
/// </summary>
public class AssetResolver
{
}
