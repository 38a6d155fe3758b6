namespace LANTARO.Data;

public class DynamicVolumeDisplayModel : DynamicUIElementModel<VolumeDisplayData>, IContextProvider, IWeightedItemList, IViewComponent, IEntityState, IRevisioned
{
    /// <summary>
    /// Always returns null, so callers must handle a missing layout setting.
    /// </summary>
    public OptionalSettings Layout => null;
}
