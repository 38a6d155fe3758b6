// Stand-in for TMPro.TMP_InputField (TextMesh Pro): an editable text as plain state. A change made
// through text calls onValueChanged, SetTextWithoutNotify does not; placeholder is the Graphic
// shown while the text is empty.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TMPro
{
	public class TMP_InputField : Selectable
	{
		[Serializable]
		public class OnChangeEvent : UnityEvent<string>
		{
		}

		[SerializeField]
		private string m_Text = string.Empty;

		[SerializeField]
		private Graphic m_Placeholder;

		public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();

		public Graphic placeholder
		{
			get => m_Placeholder;
			set => m_Placeholder = value;
		}

		public string text
		{
			get => m_Text;
			set => SetText(value, true);
		}

		public void SetTextWithoutNotify(string input)
		{
			SetText(input, false);
		}

		private void SetText(string value, bool sendCallback)
		{
			value ??= string.Empty;
			if (m_Text == value)
			{
				return;
			}
			m_Text = value;
			if (sendCallback)
			{
				onValueChanged.Invoke(m_Text);
			}
		}

		public int characterLimit { get; set; }

		public bool readOnly { get; set; }

		public enum ContentType
		{
			Standard,
			Autocorrected,
			IntegerNumber,
			DecimalNumber,
			Alphanumeric,
			Name,
			EmailAddress,
			Password,
			Pin,
			Custom
		}

		public enum InputType
		{
			Standard,
			AutoCorrect,
			Password
		}

		public enum CharacterValidation
		{
			None,
			Digit,
			Integer,
			Decimal,
			Alphanumeric,
			Name,
			Regex,
			EmailAddress,
			CustomValidator
		}
	}
}
