/// <summary>
/// Screen contract with a loaded state, an integer depth, and enter and exit hooks, where entering
/// receives a weighted item list.
/// </summary>
public interface IScreenLifecycle
{
	bool IsLoaded
	{
		get;
	}
	int Depth
	{
		get;
	}

	void OnEnter(IWeightedItemList items);
	void OnExit();
}
