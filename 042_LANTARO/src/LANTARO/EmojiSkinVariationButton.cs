using System;
using UnityEngine;
using UnityEngine.UI;

namespace LANTARO
{
	/// <summary>
	/// The emoji picker's button of one skin tone, showing its colour and whether it is selected.
	/// </summary>
	public class EmojiSkinVariationButton : MonoBehaviour
	{
		[SerializeField]
		private Button button;

		[SerializeField]
		private Image swatch;

		[SerializeField]
		private GameObject selectedIndicator;

		public EmojiConfig.SkinVariationConfig Variation { get; private set; }

		public void Initialize(EmojiConfig.SkinVariationConfig variation, Action onClick)
		{
			Variation = variation;
			if (swatch != null)
			{
				swatch.color = variation.Color;
			}
			button.onClick.RemoveAllListeners();
			button.onClick.AddListener(() => onClick());
		}

		public void SetSelected(bool selected)
		{
			if (selectedIndicator != null)
			{
				selectedIndicator.SetActive(selected);
			}
		}
	}
}
