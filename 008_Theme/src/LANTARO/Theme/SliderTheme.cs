/*
 * Themes a slider. Apply first runs the base apply and then looks up the palette in force. From
 * it, Apply takes the slider palette for the serialized type and uses it to tint the track, fill
 * and handle images. It also gives the slider component its state colours.
 */
using BelriTro.Audio;
using BelriTro.Attributes;
using BelriTro.Tweening;
using LANTARO.Theme.Animation;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace LANTARO.Theme
{
	public class SliderTheme : SelectableThemeBase
	{
		public PopUpVariant SliderType { get => sliderType; set => sliderType = value; }

		public Image SliderImage => sliderImage;

		public Image FillImage => fillImage;

		public Image HandleImage => handleImage;

		/// <summary>
		/// Tints the track, fill and handle with the colours of the palette's slider palette for
		/// the type, and gives the slider its state tints.
		/// </summary>
		public override void Apply()
		{
			base.Apply();
			Palette palette = GetPalette();
			// Without a palette in force, only the base apply takes effect and the colours are
			// left as they were.
			if (palette == null)
			{
				return;
			}
			SliderPalette sliderPalette = palette.GetSliderPalette(sliderType);
			// The three images are used without a null check, so they need to be assigned before
			// Apply runs; only the slider may be left empty.
			SliderImage.color = sliderPalette.SliderColor;
			FillImage.color = sliderPalette.FillColor;
			HandleImage.color = sliderPalette.HandleColor;
			if (slider != null)
			{
				slider.colors = sliderPalette.ColorBlock;
			}
		}

		public SliderTheme()
		{
		}

		[SerializeField]
		[NullableObject]
		[Header("Components")]
		private Slider slider;

		[SerializeField]
		private PopUpVariant sliderType;

		[SerializeField]
		[Header("Audio")]
		private ButtonStyle buttonAudioType;

		[SerializeField]
		[Tooltip("Whether or not calls to Play at least one flavor click sound (if possible) whenever the RectTransform is clicked")]
		private bool useFlavorSFX;

		[SerializeField]
		[NullableObject]
		[Tooltip("If set, Play plays an audio file from this pool config with a clip that differs from the last one the two most recently played flavor click sounds every time the RectTransform is clicked")]
		private BelriTroAudioClipPoolConfig flavorSFXClipPoolConfig;

		[SerializeField]
		private Image sliderImage;

		[SerializeField]
		private Image fillImage;

		[SerializeField]
		private Image handleImage;
	}
}
