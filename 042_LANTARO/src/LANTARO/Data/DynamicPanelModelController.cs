using System;
using UnityEngine;
using UnityEngine.UI;

namespace LANTARO.Data;

#pragma warning disable CA1416

/// <summary>
/// Applies layout settings to a horizontal or vertical layout group.
/// </summary>
public class DynamicPanelModelController : InterfaceModelController<ILayoutSettings>
{
    #region UI Implementation

    [Serializable]
    private class ConfigureLayoutGroupImpl : ControllerImplementation<ILayoutSettings>
    {
        [SerializeField]
        private HorizontalOrVerticalLayoutGroup layoutGroup;

        /// <summary>
        /// Not serialized, so it starts at zero after each load and forces one refresh.
        /// </summary>
        [NonSerialized]
        private uint lastRefreshVersion;

        /// <summary>
        /// The group takes the model's settings again when it changes.
        /// </summary>
        public override bool SubscribeToDefaultModelEvents => true;

        /// <summary>
        /// Applies padding, spacing and alignment when the model's version changed; an unset value
        /// leaves the group's own.
        /// </summary>
        protected override void Configure()
        {
            if (Model == null || Model.Version == lastRefreshVersion)
            {
                return;
            }
            lastRefreshVersion = Model.Version;
            layoutGroup.padding = Model.Padding ?? layoutGroup.padding;
            layoutGroup.spacing = Model.OptionalSpacing ?? layoutGroup.spacing;
            layoutGroup.childAlignment = Model.OptionalAlignment ?? layoutGroup.childAlignment;
        }
    }
    #endregion
}
