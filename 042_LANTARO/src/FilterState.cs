/// <summary>
/// The query and filtering a list's results were last made with.
/// </summary>
public class FilterState
{
	public string Query { get; }

	public bool HasFilter { get; }

	public FilterState(string query, bool hasFilter)
	{
		Query = query;
		HasFilter = hasFilter;
	}
}
