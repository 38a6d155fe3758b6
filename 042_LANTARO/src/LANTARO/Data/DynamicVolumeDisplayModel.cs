namespace LANTARO.Data;

public class DynamicVolumeDisplayModel : DynamicUIElementModel<VolumeDisplayData>, IContextProvider, IWeightedItemList, IViewComponent, IEntityState, IRevisioned
{
    /// <summary>
    /// The data's layout overrides; null when there is no data or it sets none.
    /// </summary>
    public OptionalSettings Context => Element?.Context;
}
