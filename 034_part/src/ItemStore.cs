/// <summary>
/// A store of items; TimestampedItemSource keeps its items with a time each.
/// </summary>
public class ItemStore
{
	/// <summary>
	/// One item of the store.
	/// </summary>
	public struct Item
	{
	}
}
