/// <summary>
/// A clickable, titled item that extends the label, dismissal and entity-state contracts.
/// </summary>
public interface IActionLabelItem : IActionPrompt, IRefreshableLabel, IDismissible, IModelHub, IViewComponent, IEntityState
{
    System.Action OnClick { get; }

    string Title3 { get; }
}
