/*
 * Binds a button view model to its label, icon, visibility toggles and clickable button through
 * serializable nested parts, each overriding Configure to copy state from Model onto one UI
 * element. The icon and button parts skip work until Model.Version changes, keeping the last seen
 * version in a non-serialized field, while the label and visibility parts recompute on every
 * Configure. Clicks travel back the other way, from ButtonImpl to Model.Click.
 */
using System;
using System.Collections.Generic;
using LANTARO.Theme;
using UnityEngine;

namespace LANTARO.Data
{
    public class DynamicButtonModelControllerBase : InterfaceModelController<IButtonView>
    {
        [Serializable]
        private class LabelTextImpl : TextControllerImpl<IButtonView>
        {
            protected override void Configure()
            {
                // With no model the label is assigned null.
                label.text = Model?.Label;
            }
        }

        [Serializable]
        private class Hideable_LabelText : HideableControllerImpl<IButtonView>
        {
            protected override void Configure()
            {
                // Hidden when there is no model or its label is null or empty, so this toggle
                // agrees with what the label text part would show.
                SetVisible(!string.IsNullOrEmpty(Model?.Label));
            }
        }

        [Serializable]
        private class IconImageImpl : ImageControllerImpl<IButtonView>
        {
            /// <summary>
            /// Captured from the image on the first refresh that has a model, so leaving the
            /// highlight later restores the material the image started with.
            /// </summary>
            private Material initialMaterial;
            /// <summary>
            /// Starts at 0, so a model whose Version is still 0 matches it and is not applied until
            /// its version moves on.
            /// </summary>
            [NonSerialized]
            private uint lastRefreshVersion;

            /// <summary>
            /// Shows the view's icon in its tint, drawn with the highlight material while the view
            /// is highlighted and with the image's own material otherwise.
            /// </summary>
            protected override void Configure()
            {
                if (Model == null || Model.Version == lastRefreshVersion)
                {
                    return;
                }
                lastRefreshVersion = Model.Version;
                // Captured only once; capturing again after a highlight would store the highlight
                // material as the initial one.
                if (initialMaterial == null)
                {
                    initialMaterial = image.material;
                }
                image.sprite = Model.Icon;
                image.color = Model.TintColor;
                // Example: IsHighlighted true with HighlightMaterial null still uses
                // initialMaterial.
                image.material = Model.IsHighlighted && Model.HighlightMaterial != null ? Model.HighlightMaterial : initialMaterial;
            }
        }

        [Serializable]
        private class Hideable_ButtonTheme : HideableControllerImpl<IButtonView>
        {
            [SerializeField]
            private ButtonTheme buttonTheme;
            /// <summary>
            /// Checked with Contains, so a null or empty list hides this part for every size.
            /// </summary>
            public List<SelectionMode> showForThemes;

            /// <summary>
            /// Shown only for the views whose size is one of showForThemes.
            /// </summary>
            protected override void Configure()
            {
                // The pattern fails when the model is null or OptionalSize has no value, and
                // either case hides the part.
                SetVisible(Model?.OptionalSize is SelectionMode size && showForThemes != null && showForThemes.Contains(size));
            }
        }

        [Serializable]
        private class Hideable_ButtonIcon : HideableControllerImpl<IButtonView>
        {
            protected override void Configure()
            {
                SetVisible(Model?.Icon != null);
            }
        }

        [Serializable]
        private class Hideable_ButtonIconBorder : HideableControllerImpl<IButtonView>
        {
            protected override void Configure()
            {
                // Shown under the same rule as the icon, a non-null Icon, so border and icon
                // appear together.
                SetVisible(Model?.Icon != null);
            }
        }

        [Serializable]
        private class ButtonImpl : ButtonControllerImpl<IButtonView>
        {
            [SerializeField]
            private ButtonTheme buttonTheme;
            [NonSerialized]
            private uint lastRefreshVersion;

            protected override void OnButtonClicked()
            {
                // A click with no model bound does nothing.
                Model?.Click();
            }

            /// <summary>
            /// The button is interactable as its view is, and its theme applied again.
            /// </summary>
            protected override void Configure()
            {
                // Interactable state and the theme are reapplied once per model version, with
                // Apply called after interactable has been set.
                if (Model == null || Model.Version == lastRefreshVersion)
                {
                    return;
                }
                lastRefreshVersion = Model.Version;
                button.interactable = Model.IsInteractable;
                if (buttonTheme != null)
                {
                    buttonTheme.Apply();
                }
            }
        }
    }
}
