/// <summary>
/// The main asset of a room. Only named in signatures here.
/// </summary>
public class MainAsset
{
}
