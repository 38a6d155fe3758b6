/// <summary>
/// A view model that stands for several selected values at once.
/// </summary>
public interface IMultiSelectable : IViewComponent, IEntityState
{
}
