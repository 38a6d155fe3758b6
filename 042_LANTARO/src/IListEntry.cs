/*
 * List entry contract combining many view interfaces and adding a display name, thumbnail,
 * progress and a read-only list of lifecycle items.
 */
using System.Collections.Generic;
using UnityEngine;

public interface IListEntry : IRefreshableLabel, IDismissible, IModelHub, IViewComponent, IEntityState, ISelectableEntry, IAlignedItemList
{
	string DisplayName { get; }

	Sprite Thumbnail { get; }

	IReadOnlyList<IScreenLifecycle> Items2 { get; }

	float Progress { get; }
}
