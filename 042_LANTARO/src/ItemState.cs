/// <summary>
/// The state an item is in.
/// </summary>
public enum ItemState
{
}
