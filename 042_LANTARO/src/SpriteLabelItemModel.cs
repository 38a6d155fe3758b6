/*
 * Settable data for a list item with a label, icon, alignment and two lists, implementing
 * navigation and list-layout interfaces.
 */
using System.Collections.Generic;
using UnityEngine;

public class SpriteLabelItemModel : DialogData, INavigable, IItemListLayout
{
    public ItemSize Navigator { get; set; }
    public string Label { get; set; }
    public Sprite Icon { get; set; }
    public IReadOnlyList<IScreenLifecycle> Options { get; set; }
    public IReadOnlyList<IScreenLifecycle> Items { get; set; }
    public TextAnchor Alignment { get; set; }
}
