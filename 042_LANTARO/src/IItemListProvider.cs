using System.Collections.Generic;

/// <summary>
/// Pinned items are kept separate from the full list; IsExpanded picks which view is shown.
/// </summary>
public interface IItemListProvider : INavigationTarget, IModelHub, IViewComponent, IEntityState
{
	List<IScreenLifecycle> PinnedItems { get; }

	List<IScreenLifecycle> AllItems { get; }

	bool IsExpanded { get; }
}
