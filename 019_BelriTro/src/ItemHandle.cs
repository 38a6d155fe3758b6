/// <summary>
/// A stored item.
/// </summary>
public struct ItemHandle
{
	public int Index;
}
