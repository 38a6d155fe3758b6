/*
 * A read-only list of screen items, together with a text anchor for their alignment.
 */
using System.Collections.Generic;
using UnityEngine;

public interface IAlignedItemList : IRefreshableLabel, IDismissible, IModelHub, IViewComponent, IEntityState
{
	IReadOnlyList<IScreenLifecycle> Items { get; }

	TextAnchor Alignment { get; }
}
