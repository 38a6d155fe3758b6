/*
 * Reads every setting of a text field from the model's Object, so with no Object each one falls
 * back to null, zero, false or the enum's default. Change writes the typed text into Object's
 * CurrentValue and then calls ForceRefresh; with no Object it does nothing, so the text is
 * dropped.
 */
using System;
using TMPro;

namespace LANTARO.Data
{
    /// <summary>
    /// The model of a text input field that edits the value of several selected objects at once.
    /// </summary>
    public class DynamicInputFieldModel_MultiSelectConfig : DynamicSelectableModel<TextInputSettings>, ITextInputField
    {
        public string Placeholder => Object?.Placeholder;

        /// <summary>
        /// Text is the CurrentValue that Change writes, so it shows the latest typed text.
        /// </summary>
        public string Text => Object?.CurrentValue;

        public string Tag => Object?.Tag;

        public string Mask => Object?.Mask;

        public TMP_InputField.InputType KeyboardMode => Object?.KeyboardMode ?? default;

        public TMP_InputField.ContentType ContentMode => Object?.ContentMode ?? default;

        public int CharacterLimit => Object?.CharacterLimit ?? 0;

        public Func<string, bool> CharacterFilter => Object?.CharacterFilter;

        public TMP_InputField.CharacterValidation ValidationRule => Object?.ValidationRule ?? default;

        public string Prefix => Object?.Prefix;

        public bool IsMultiline => Object?.IsMultiline ?? false;

        public CaretIndex? MinimumValue => Object?.MinimumValue;

        public ItemState? MaximumValue => Object?.MaximumValue;

        public bool IsReadOnly => Object?.IsReadOnly ?? false;

        public string DefaultText => Object?.DefaultText;

        /// <summary>
        /// Without an Object the field reads as disabled and not read-only.
        /// </summary>
        public bool IsEnabled => Object?.IsEnabled ?? false;

        /// <summary>
        /// On while the field is read-only, as DynamicTextInputFieldModel reports it.
        /// </summary>
        bool IToggleable.IsOn => IsReadOnly;

        public void Change(string text)
        {
            if (Object != null)
            {
                Object.CurrentValue = text;
                ForceRefresh();
            }
        }

        protected override BrowserSnapshot CreateDescriptor() => null;
    }
}
