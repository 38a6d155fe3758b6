/*
 * Holds the same items and alignment as IAlignedItemList, but both can be set here.
 */
using System.Collections.Generic;
using UnityEngine;

public interface IItemListLayout
{
	IReadOnlyList<IScreenLifecycle> Items { get; set; }

	TextAnchor Alignment { get; set; }
}
