/// <summary>
/// A view contract that exposes one selection flag, IsSelected2.
/// </summary>
public interface IHasFlag : IViewComponent, IEntityState
{
	bool IsSelected2 { get; }
}
