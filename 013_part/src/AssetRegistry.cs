/// <summary>
/// A registry of room assets that observers watch. Only named in signatures here.
/// </summary>
public class AssetRegistry
{
}
