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

        protected override void Configure()
        {
        }
    }
    #endregion
}
