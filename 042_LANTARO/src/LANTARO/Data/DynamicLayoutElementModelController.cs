/*
 * Copies optional layout values from a model's OptionalSettings onto a Unity LayoutElement. The
 * nested implementation does its work in Configure, which runs again when the model raises its
 * change events. It copies only when the model's Version differs from the one last applied, so
 * refreshing an unchanged model changes nothing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace LANTARO.Data;

#pragma warning disable CA1416
public class DynamicLayoutElementModelController : InterfaceModelController<IContextProvider>
{
    [Serializable]
    private class ConfigureLayoutElementImpl : ControllerImplementation<IContextProvider>
    {
        [SerializeField]
        private LayoutElement layoutElement;

        /// <summary>
        /// Not serialized, so it starts at zero after each load; a model whose Version is also zero
        /// counts as already applied, and its settings are not copied until the version changes.
        /// </summary>
        [NonSerialized]
        private uint lastRefreshVersion;

        /// <summary>
        /// The element takes the context's settings again when the model changes.
        /// </summary>
        public override bool SubscribeToDefaultModelEvents => true;

        /// <summary>
        /// Copies the context's overrides when the model's version changed; an unset value leaves
        /// the element's own.
        /// </summary>
        protected override void Configure()
        {
            if (Model == null || Model.Version == lastRefreshVersion)
            {
                return;
            }
            // The version is recorded before the context is checked, so a version that had no
            // context is not tried again on later calls.
            lastRefreshVersion = Model.Version;
            OptionalSettings context = Model.Context;
            if (context == null)
            {
                return;
            }
            // Each layout property reads one context field as written, e.g. a Weight of 120 sets
            // minWidth to 120, while a null Weight keeps the current minWidth.
            layoutElement.ignoreLayout = context.IsHighlighted ?? layoutElement.ignoreLayout;
            layoutElement.minWidth = context.Weight ?? layoutElement.minWidth;
            layoutElement.minHeight = context.Ratio ?? layoutElement.minHeight;
            layoutElement.preferredWidth = context.Speed ?? layoutElement.preferredWidth;
            layoutElement.preferredHeight = context.Angle ?? layoutElement.preferredHeight;
            layoutElement.flexibleWidth = context.Scale ?? layoutElement.flexibleWidth;
            layoutElement.flexibleHeight = context.Delay ?? layoutElement.flexibleHeight;
            layoutElement.layoutPriority = context.Tag ?? layoutElement.layoutPriority;
        }
    }
}
