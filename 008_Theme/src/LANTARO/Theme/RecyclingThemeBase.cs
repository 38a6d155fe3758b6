/*
 * Base class for recycling themes that drives the audio service's pitch from an active or inactive
 * state. ApplyState picks the matching recycling audio palette and stores the flag. ResetVisuals
 * later reads that flag to choose a value and turn it into a pitch.
 */
using BelriTro.Audio;
using UnityEngine;
using BelriTro.Tweening;

namespace LANTARO.Theme
{
	public abstract class RecyclingThemeBase : PaletteThemeReference
	{
		private AudioPaletteKind AudioPalette
		{
			get
			{
				// Falls back to the audio service's shared button palette when no palette has been
				// assigned.
				return (!(this.audioPalette != null)) ? Service.Audio.ButtonAudioPalette : this.audioPalette;
			}
		}

		protected void ApplyState(bool isActive)
		{
			this.RecyclingAudioPalette = ((!isActive) ? this.recyclingAudioType.InactivePalette : this.recyclingAudioType.ActivePalette);
			this.isActive = isActive;
		}

		protected void ApplyIndicator(GameObject indicator, int index, bool isVertical)
		{
			// The result of the index check is used directly as the active state.
			bool isEven = RecyclingIndexUtility.IsEvenIndex(indicator, index, isVertical);
			this.ApplyState(isEven);
		}

		protected void ResetVisuals()
		{
			float buttonPitch = (this.isActive ? this.activeValue : this.inactiveValue);
			// Example: with min 0, max 1 and an active value of 0.5, InverseLerp gives 0.5/1.01 ≈
			// 0.495, and SetScaleRange maps that back to a pitch of about 0.495.
			this.SetScaleRange(buttonPitch, Mathf.InverseLerp(this.minValue, this.maxValue + RangePadding, buttonPitch));
		}

		protected void SetScaleRange(float value, float amount)
		{
			// Linear interpolation from minValue to maxValue by amount, so 0 gives minValue and 1
			// gives maxValue.
			this.AdjustPitch(this.minValue + amount * (this.maxValue - this.minValue));
		}

		private void AdjustPitch(float pitch)
		{
			Service.Audio.AdjustPitch(pitch);
		}

		protected RecyclingThemeBase()
		{
		}

		[SerializeField]
		[Header("Audio")]
		private ScrollKind recyclingAudioType;

		protected RecyclingAudioPaletteAsset RecyclingAudioPalette;

		[SerializeField]
		private AudioKind scrollingAudioType;

		private ScrollingAudioPaletteAsset scrollingAudioPalette;

		private AudioPaletteKind audioPalette;

		private float activeValue;

		private float inactiveValue;

		private float maxValue;

		private float minValue;

		private bool isActive;

		private const float RangePadding = 0.01f;
	}
}
