/// <summary>
/// Read-only label together with active and visible flags for an entry.
/// </summary>
internal interface IEntryInfo
{
	string Label
	{
		get;
	}

	bool IsActive
	{
		get;
	}

	bool IsVisible
	{
		get;
	}
}
