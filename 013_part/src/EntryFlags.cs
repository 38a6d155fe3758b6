/// <summary>
/// Flags of a save snapshot entry; an optional value. Only named in signatures here.
/// </summary>
public struct EntryFlags
{
}
