/// <summary>
/// A dismissible item that carries text and can be forced to refresh.
/// </summary>
public interface IRefreshableLabel : IDismissible, IModelHub, IViewComponent, IEntityState
{
	string Text { get; }

	void ForceRefresh();
}
