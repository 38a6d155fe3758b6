/// <summary>
/// Holds the current query text and runs a search for a given query.
/// </summary>
public interface ISearchable : IAvailability, IViewComponent, IEntityState
{
	string QueryText { get; }

	void Search(string query);
}
