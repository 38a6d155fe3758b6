/*
 * Holds the settings for the sound that plays while content loads, and exposes them as read-only
 * properties. These are a clip pool, delays for starting and stopping the sound, a cap on how long
 * it may play, and fade-in and fade-out durations.
 */
using BelriTro.Audio;
using UnityEngine;

namespace LANTARO.Theme
{
	public class ContentLoadingAudioPaletteAsset : BaseAudioPaletteAsset
	{
		public float LoadingSFXStartDelay => loadingSFXStartDelay;

		public float LoadingSFXStopDelay => loadingSFXStopDelay;

		public float MaxLoadingSFXLength => maxLoadingSFXLength;

		public float FadeInDuration => fadeInDuration;

		public float FadeOutDuration => fadeOutDuration;

		/// <summary>
		/// The null-conditional access yields null clips when no pool config is assigned. That case
		/// and an empty clip array both return false, so a true result guarantees at least one
		/// clip.
		/// </summary>
		public bool TryGetAudioClips(out BelriTroAudioClip[] clips)
		{
			clips = loadingSFXAudioClipPoolConfig?.audioClips;
			return clips != null && clips.Length > 0;
		}

		public ContentLoadingAudioPaletteAsset()
		{
		}

		[Header("Loading SFX")]
		[SerializeField]
		private BelriTroAudioClipPoolConfig loadingSFXAudioClipPoolConfig;

		[Tooltip("Delay in seconds to wait after the Update Blocker appears before starting the loading SFX")]
		[Header("Loading SFX Configuration")]
		[SerializeField]
		private float loadingSFXStartDelay;

		[SerializeField]
		[Tooltip("Delay in seconds to wait after the Update Blocker disappears before stopping the loading SFX")]
		private float loadingSFXStopDelay;

		[Tooltip("The maximum length in seconds that the loading SFX can be for a single Update Blocker before being stopped")]
		[SerializeField]
		private float maxLoadingSFXLength;

		[Header("Fade In")]
		[SerializeField]
		private float fadeInDuration;

		[SerializeField]
		private float fadeOutDuration;
	}
}
