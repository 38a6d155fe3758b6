using TMPro;

namespace LANTARO.Data
{
    public class DynamicTextInputFieldModel : DynamicSelectableModel<TextInputSettings>, IToggleable
    {
        private ActionHandle handle;

        public string Placeholder { get; }
        public string ErrorMessage { get; }
        /// <summary>
        /// Null means no character limit is set for the field.
        /// </summary>
        public int? CharacterLimit { get; }
        public TMP_InputField.InputType ContentType { get; }
        public string DefaultText { get; }
        public bool IsReadOnly { get; }

        /// <summary>
        /// The toggle state reports read-only, so a toggle reading this field as on means editing
        /// is locked.
        /// </summary>
        bool IToggleable.IsOn => IsReadOnly;

        public CaretIndex SelectedOption { get; }
        public CaretIndex DefaultOption { get; }
        /// <summary>
        /// Null when no key is selected.
        /// </summary>
        public ItemState? SelectedKey { get; }
        public bool IsRequired { get; }

        private ActionHandle Handle => handle;

        protected override BrowserSnapshot CreateDescriptor()
        {
            return null;
        }

        public void Change( string value )
        {
        }
    }
}
