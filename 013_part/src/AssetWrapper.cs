/// <summary>
/// A decoded room asset of type T. Only named in signatures here.
/// </summary>
public class AssetWrapper<T>
{
}
