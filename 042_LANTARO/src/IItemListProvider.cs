using System.Collections.Generic;

/// <summary>
/// Pinned items are kept separate from the full list; IsExpanded picks which view is shown.
/// </summary>
public interface IItemListProvider : INavigationTarget, IModelHub, IViewComponent, IEntityState
{
	List<IScreenLifecycle> PinnedItems { get; }

	List<IScreenLifecycle> AllItems { get; }

	bool IsExpanded { get; }

	/// <summary>
	/// The models of the page's body and footer; a page without a footer has none.
	/// </summary>
	LANTARO.Data.DynamicUIModel DynamicUIBody { get; set; }

	LANTARO.Data.DynamicUIModel DynamicUIFooter { get; set; }

	NavigationModel NavigationModel { get; }
}
