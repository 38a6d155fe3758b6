/*
 * Binds an input-field view to an ITextInputField model through serializable controller parts,
 * each overriding Configure to copy one model value into its widget. Tag fills the primary label
 * and hides it when empty, Mask fills the secondary label, and Prefix fills the unit label and
 * hides it when empty. The input part copies Text and Placeholder only when the model's Version
 * moves, and sends typed text back through Model.Change.
 */
using System;
using LANTARO.Theme;
using UnityEngine;

namespace LANTARO.Data
{
    public class DynamicInputFieldModelController_MultiSelectConfig : LANTARO.Data.ModelController<LANTARO.Data.DynamicInputFieldModel_MultiSelectConfig>
    {
        [Serializable]
        private class PrimaryLabelTextImpl : TextControllerImpl<ITextInputField>
        {
            protected override void Configure()
            {
                label.text = Model?.Tag;
            }
        }

        [Serializable]
        private class SecondaryLabelTextImpl : TextControllerImpl<ITextInputField>
        {
            protected override void Configure()
            {
                label.text = Model?.Mask;
            }
        }

        [Serializable]
        private class UnitLabelTextImpl : TextControllerImpl<ITextInputField>
        {
            protected override void Configure()
            {
                label.text = Model?.Prefix;
            }
        }

        [Serializable]
        private class ConfigureImpl : InputFieldControllerImpl<ITextInputField>
        {
            [SerializeField]
            private InputFieldTheme inputFieldTheme;
            [NonSerialized]
            private uint lastRefreshVersion;

            /// <summary>
            /// Shows the model's text and placeholder when its version changed.
            /// </summary>
            protected override void Configure()
            {
                // Example: with lastRefreshVersion 3, a model at Version 3 returns here; at
                // Version 4 the field becomes 4 and both strings are written once.
                if (Model == null || Model.Version == lastRefreshVersion)
                {
                    return;
                }
                // The version is stored before the writes, so a Configure call caused by SetText
                // sees no change and returns.
                lastRefreshVersion = Model.Version;
                SetText(Model.Text);
                SetPlaceholder(Model.Placeholder);
            }

            protected override void SetText( string text )
            {
                base.SetText(text);
            }

            protected override void SetPlaceholder( string placeholder )
            {
                base.SetPlaceholder(placeholder);
            }

            protected override void OnTextChanged(string text)
            {
                // Edits flow back to the model; with no model the typed text is dropped.
                Model?.Change(text);
            }
        }

        [Serializable]
        private class HideIfNoUnitLabelImpl : HideableControllerImpl<ITextInputField>
        {
            protected override void Configure()
            {
                // A null or empty Prefix hides the unit label, so "" hides it just as null does.
                SetHidden(string.IsNullOrEmpty(Model?.Prefix));
            }
        }

        [Serializable]
        private class HideIfNoPrimaryLabelImpl : HideableControllerImpl<ITextInputField>
        {
            protected override void Configure()
            {
                SetHidden(string.IsNullOrEmpty(Model?.Tag));
            }
        }
    }
}
