/// <summary>
/// An entry of a room's record index. Only named in signatures here.
/// </summary>
public class EntryContext
{
}
