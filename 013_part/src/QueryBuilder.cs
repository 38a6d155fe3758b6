/// <summary>
/// Builds session queries. Only named in signatures here.
/// </summary>
public static class QueryBuilder
{
	/// <summary>
	/// A lower or upper bound of a query range.
	/// </summary>
	public struct RangeBound
	{
	}
}
