/// <summary>
/// Weighted, revisioned view-component state that exposes its OptionalSettings context read-only.
/// </summary>
public interface IContextProvider : IWeightedItemList, IViewComponent, IEntityState, IRevisioned
{
	OptionalSettings Context { get; }
}
