/// <summary>
/// Toggleable view contract with two selection flags, a nullable placement and anchor, and a Toggle
/// action.
/// </summary>
public interface ISwitchable : IWeightedItemList, IViewComponent, IEntityState, IRevisioned, IEnabledStatus
{
	bool IsSelected2
	{
		get;
	}
	bool IsSelected
	{
		get;
	}
	SortKey? OptionalPlacement
	{
		get;
	}
	ItemState? OptionalAnchor
	{
		get;
	}

	void Toggle();
}
