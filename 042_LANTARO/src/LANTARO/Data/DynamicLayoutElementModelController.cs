using System;
using UnityEngine;
using UnityEngine.UI;

namespace LANTARO.Data;

#pragma warning disable CA1416
/// <summary>
/// Applies context settings to a LayoutElement.
/// </summary>
public class DynamicLayoutElementModelController : InterfaceModelController<IContextProvider>
{
    [Serializable]
    private class ConfigureLayoutElementImpl : ControllerImplementation<IContextProvider>
    {
        [SerializeField]
        private LayoutElement layoutElement;

        /// <summary>
        /// Not serialized, so it resets to zero on load and the first refresh always runs.
        /// </summary>
        [NonSerialized]
        private uint lastRefreshVersion;

        protected override void Configure()
        {
        }
    }
}
