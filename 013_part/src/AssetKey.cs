/// <summary>
/// The key of a room asset. Only named in signatures here.
/// </summary>
public class AssetKey
{
}
