/// <summary>
/// The catalog of asset bundles. Only named in signatures here.
/// </summary>
public static class BundleCatalog
{
	/// <summary>
	/// One bundle of the catalog.
	/// </summary>
	public class BundleInfo
	{
	}
}
