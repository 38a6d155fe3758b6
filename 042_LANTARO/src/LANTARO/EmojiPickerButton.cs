/*
 * Shows one emoji on a button, keeps the glyph it stands for, and runs an action supplied by the
 * caller when clicked. The click listener exists only while the component is enabled.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace LANTARO
{
    public class EmojiPickerButton : MonoBehaviour
    {
        [SerializeField]
        private TMP_Text buttonLabelTextField;
        [SerializeField]
        private Button button;
        private Action onClick;
        public EmojiConfig.GlyphConfig Glyph
        {
            get;
            private set;
        }

        private void OnEnable()
        {
            // Paired with the removal in OnDisable, so enabling the component again never adds a
            // second listener.
            button.onClick.AddListener(HandleButtonClick);
        }

        public void Initialize(string emoji, EmojiConfig.GlyphConfig glyph, Action onClick)
        {
            Glyph = glyph;
            this.onClick = onClick;
            UpdateEmoji(emoji);
        }

        public void UpdateEmoji(string emoji)
        {
            buttonLabelTextField.text = emoji;
        }

        private void HandleButtonClick()
        {
            // A click before Initialize, or with a null action, does nothing.
            onClick?.Invoke();
        }

        private void OnDisable()
        {
            button.onClick.RemoveListener(HandleButtonClick);
        }
    }
}
