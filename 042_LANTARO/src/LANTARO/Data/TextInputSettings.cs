using System;
using TMPro;

namespace LANTARO.Data
{
    /// <summary>
    /// The data of a text input field: its labels and settings, and its text read and written
    /// through the delegates.
    /// </summary>
    public class TextInputSettings : SelectableItem
    {
        /// <summary>
        /// The field's label, its second label and its unit.
        /// </summary>
        public string Tag;

        public string Mask;

        public string Prefix;

        public string Placeholder;

        public string ErrorMessage;

        public string DefaultText;

        public int? CharacterLimit;

        public TMP_InputField.InputType KeyboardMode;

        public TMP_InputField.ContentType ContentMode;

        public TMP_InputField.CharacterValidation ValidationRule;

        public Func<string, bool> CharacterFilter;

        public bool IsMultiline;

        public bool IsReadOnly;

        public bool IsRequired;

        public bool IsEnabled = true;

        public CaretIndex SelectedOption;

        public CaretIndex DefaultOption;

        public CaretIndex? MinimumValue;

        public ItemState? MaximumValue;

        public ItemState? SelectedKey;

        public Func<string> ValueGetter;

        public Action<string> OnValueChanged;

        /// <summary>
        /// The text from ValueGetter, else the default text; a write goes to OnValueChanged.
        /// </summary>
        public string CurrentValue
        {
            get => ValueGetter != null ? ValueGetter() : DefaultText;
            set => OnValueChanged?.Invoke(value);
        }
    }
}
