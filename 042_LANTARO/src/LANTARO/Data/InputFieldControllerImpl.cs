using TMPro;
using UnityEngine;

namespace LANTARO.Data
{
    /// <summary>
    /// Base for pieces that fill an input field's text and placeholder.
    /// </summary>
    public abstract class InputFieldControllerImpl<T> : ControllerImplementation<T> where T : class, IViewComponent
    {
        [SerializeField]
        protected TMP_InputField inputField;

        /// <summary>
        /// The field shows the model's text, so the piece hears its changes.
        /// </summary>
        public override bool SubscribeToDefaultModelEvents => true;

        protected override void OnInitialize()
        {
            inputField.onValueChanged.AddListener(OnTextChanged);
        }

        protected override void OnDispose()
        {
            inputField.onValueChanged.RemoveListener(OnTextChanged);
        }

        /// <summary>
        /// Text typed into the field; a piece passes it on to its model.
        /// </summary>
        protected virtual void OnTextChanged(string text)
        {
        }

        /// <summary>
        /// Sets the text without telling the field's listeners, so a refresh does not echo back.
        /// </summary>
        protected virtual void SetText(string text)
        {
            inputField.SetTextWithoutNotify(text);
        }

        protected virtual void SetPlaceholder(string placeholder)
        {
            if (inputField.placeholder is TMP_Text placeholderText)
            {
                placeholderText.text = placeholder;
            }
        }
    }
}
