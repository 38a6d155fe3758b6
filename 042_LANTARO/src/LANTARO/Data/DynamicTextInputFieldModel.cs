/*
 * Exposes the TextInputSettings held in Object as values an input view can read, each falling back
 * to null, false or the type default when no settings object is present. Change writes typed text
 * back into the settings and refreshes the model.
 */
using TMPro;

namespace LANTARO.Data
{
    public class DynamicTextInputFieldModel : DynamicSelectableModel<TextInputSettings>, IToggleable
    {
        private ActionHandle handle;

        public string Placeholder => Object?.Placeholder;
        public string ErrorMessage => Object?.ErrorMessage;
        public int? CharacterLimit => Object?.CharacterLimit;
        /// <summary>
        /// With no settings object this gives the default InputType.
        /// </summary>
        public TMP_InputField.InputType ContentType => Object?.KeyboardMode ?? default;
        public string DefaultText => Object?.DefaultText;
        public bool IsReadOnly => Object?.IsReadOnly ?? false;

        /// <summary>
        /// Through IToggleable the field reports itself as on exactly when it is read-only.
        /// </summary>
        bool IToggleable.IsOn => IsReadOnly;

        public CaretIndex SelectedOption => Object?.SelectedOption ?? default;
        public CaretIndex DefaultOption => Object?.DefaultOption ?? default;
        public ItemState? SelectedKey => Object?.SelectedKey;
        public bool IsRequired => Object?.IsRequired ?? false;

        private ActionHandle Handle => handle;

        protected override BrowserSnapshot CreateDescriptor()
        {
            // This model builds no descriptor.
            return null;
        }

        public void Change( string value )
        {
            // Without a settings object the value is discarded and no refresh runs.
            if (Object != null)
            {
                Object.CurrentValue = value;
                ForceRefresh();
            }
        }
    }
}
