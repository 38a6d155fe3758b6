/// <summary>
/// Where a value came from: its index in the source and the source's length.
/// </summary>
public readonly struct IndexPair
{
	public readonly int Index;
	public readonly int Count;

	public IndexPair(int index, int count)
	{
		Index = index;
		Count = count;
	}
}
