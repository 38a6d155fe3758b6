using System;
using UnityEngine;
using UnityEngine.UI;

namespace LANTARO
{
	/// <summary>
	/// The emoji picker's button of one category, showing its icon and whether it is selected.
	/// </summary>
	public class EmojiCategoryButton : MonoBehaviour
	{
		[SerializeField]
		private Button button;

		[SerializeField]
		private Image icon;

		[SerializeField]
		private GameObject selectedIndicator;

		public EmojiConfig.CategoryConfig Category { get; private set; }

		public void Initialize(EmojiConfig.CategoryConfig category, Action onClick)
		{
			Category = category;
			if (icon != null)
			{
				icon.sprite = category.Icon;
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
