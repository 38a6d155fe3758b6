/// <summary>
/// A room connection's status. Nothing reads its members yet.
/// </summary>
public struct Filter
{
}
