/*
 * Drives a text input field and its surrounding labels from one model. The label parts recompute
 * the tag, unit prefix, character count and error visibility on every Configure. The input part
 * applies text, placeholder, limit and read-only state only when Model.Version differs from the
 * last one seen, and returns each edit to the model through Change.
 */
using System;
using LANTARO.Theme;
using UnityEngine;

namespace LANTARO.Data
{
    public class DynamicTextInputFieldModelController : ModelController<DynamicTextInputFieldModel>
    {
        [Serializable]
        private class PrimaryLabelTextImpl : TextControllerImpl<DynamicTextInputFieldModel>
        {
            protected override void Configure()
            {
                // Null when the model or its Object is missing.
                label.text = Model?.Object?.Tag;
            }
        }

        [Serializable]
        private class CharacterCountTextImpl : TextControllerImpl<DynamicTextInputFieldModel>
        {
            /// <summary>
            /// The text's length, out of the limit when there is one.
            /// </summary>
            protected override void Configure()
            {
                int length = Model?.Object?.CurrentValue?.Length ?? 0;
                // Example: text of 5 characters with a limit of 20 shows "5/20", with no limit
                // "5"; a null text counts as 0.
                label.text = Model?.CharacterLimit is int limit ? $"{length}/{limit}" : length.ToString();
            }
        }

        [Serializable]
        private class UnitLabelTextImpl : TextControllerImpl<DynamicTextInputFieldModel>
        {
            protected override void Configure()
            {
                label.text = Model?.Object?.Prefix;
            }
        }

        [Serializable]
        private class ConfigureImpl : InputFieldControllerImpl<DynamicTextInputFieldModel>
        {
            [SerializeField]
            private InputFieldTheme inputFieldTheme;
            [NonSerialized]
            private uint lastRefreshVersion;

            /// <summary>
            /// Shows the model's text, placeholder and limits when its version changed, so typing
            /// is not overwritten by a refresh it caused itself.
            /// </summary>
            protected override void Configure()
            {
                // Version 0 matches the field's initial value, so a model still at version 0 is
                // not applied.
                if (Model == null || Model.Version == lastRefreshVersion)
                {
                    return;
                }
                lastRefreshVersion = Model.Version;
                SetText(Model.Object?.CurrentValue);
                SetPlaceholder(Model.Placeholder);
                // A null limit becomes 0, which Unity's input fields treat as no limit.
                inputField.characterLimit = Model.CharacterLimit ?? 0;
                inputField.readOnly = Model.IsReadOnly;
            }

            protected override void OnTextChanged(string text)
            {
                // No model means the edit is not recorded anywhere.
                Model?.Change(text);
            }
        }

        [Serializable]
        private class HideIfNoHintImpl : HideableControllerImpl<DynamicTextInputFieldModel>
        {
            protected override void Configure()
            {
                // Shown only while the model has a non-empty ErrorMessage.
                SetHidden(string.IsNullOrEmpty(Model?.ErrorMessage));
            }
        }
    }
}
