/// <summary>
/// Where a node entry is laid out.
/// </summary>
public struct Layout
{
}
