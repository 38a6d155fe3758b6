/// <summary>
/// Where an item is placed in its list; the code names no value of it.
/// </summary>
public enum SortKey
{
}
