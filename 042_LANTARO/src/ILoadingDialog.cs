/// <summary>
/// A dialog shown while work is in progress.
/// </summary>
public interface ILoadingDialog : IRefreshableLabel, IDismissible, IModelHub, IViewComponent, IEntityState
{
}
