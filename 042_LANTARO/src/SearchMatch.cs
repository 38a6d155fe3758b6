/// <summary>
/// One keyword of the search index that matched a query: the index of the item it belongs to.
/// </summary>
public readonly struct SearchMatch
{
	public readonly int ItemIndex;

	public SearchMatch(int itemIndex)
	{
		ItemIndex = itemIndex;
	}
}
