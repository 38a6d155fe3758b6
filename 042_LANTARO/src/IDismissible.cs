/// <summary>
/// Lets an item report whether it can be dismissed or already has been, and dismiss it.
/// </summary>
public interface IDismissible : IModelHub, IViewComponent, IEntityState
{
	bool CanDismiss { get; }

	bool IsDismissed { get; }

	void Dismiss();
}
