/// <summary>
/// Extends the clickable-item contract with an activation callback and a label string.
/// </summary>
public interface IActionableItem : IActionLabelItem, IActionPrompt, IRefreshableLabel, IDismissible, IModelHub, IViewComponent, IEntityState
{
    System.Action OnActivated { get; }

    string Label { get; }
}
