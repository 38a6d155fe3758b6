/// <summary>
/// An item found by a session query. Only named in signatures here.
/// </summary>
public class ItemData
{
}
