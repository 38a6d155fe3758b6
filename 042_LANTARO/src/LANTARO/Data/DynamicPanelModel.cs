using System.Collections.Generic;
using UnityEngine;

namespace LANTARO.Data
{
    /// <summary>
    /// The model of a panel: the layout settings of its data, for the panel's layout group.
    /// </summary>
    public abstract class DynamicPanelModel<T> : DynamicUIElementModel<T>, ILayoutSettings where T : PanelDefinition
    {
        public RectOffset Padding => Element?.Padding;

        public float? OptionalSpacing => Element?.Spacing;

        public TextAnchor? OptionalAlignment => Element?.Alignment;

        public bool? OptionalEnabledFlag => Element?.EnabledFlag;

        public bool? OptionalVisibleFlag => Element?.VisibleFlag;

        public bool? OptionalLockFlag => Element?.LockFlag;

        public bool? OptionalResizeFlag => Element?.ResizeFlag;

        /// <summary>
        /// The panel's items, in the order they were first given a weight.
        /// </summary>
        public IReadOnlyList<IScreenLifecycle> Entries => new List<IScreenLifecycle>(Items);
    }
}
