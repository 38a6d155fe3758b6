/// <summary>
/// Prompt-like view entry that adds a nullable ItemSize as its selected entry kind.
/// </summary>
public interface ISelectableEntry : IRefreshableLabel, IDismissible, IModelHub, IViewComponent, IEntityState
{
	ItemSize? SelectedEntryKind
	{
		get;
	}
}
