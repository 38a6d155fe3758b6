/// <summary>
/// A weighted item with a revision, a setter that pairs an item with a weight, and refresh control.
/// </summary>
public interface IWeightedItemList : IViewComponent, IEntityState, IRevisioned
{
	float Weight { get; }

	void Set(IScreenLifecycle item, float weight);

	void ForceRefresh();

	bool RequiresRefresh { get; }
}
