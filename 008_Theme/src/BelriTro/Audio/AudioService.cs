using LANTARO.Theme;
using UnityEngine;

namespace BelriTro.Audio
{
	/// <summary>
	/// The game's UI audio: the shared palettes themes fall back to, and one source that plays
	/// their clips.
	/// </summary>
	public class AudioService
	{
		private SFXAudioSource source;

		public AudioPaletteKind ButtonAudioPalette { get; set; } = ScriptableObject.CreateInstance<ButtonAudioPaletteAsset>();

		public HoverAudioPalette RecyclingAudioPalette { get; set; } = ScriptableObject.CreateInstance<HoverAudioPalette>();

		public ScrollAudioPalette ScrollingAudioPalette { get; set; } = ScriptableObject.CreateInstance<ScrollingAudioPaletteAsset>();

		public ContentLoadingAudioPaletteAsset ContentLoadingAudioPalette { get; set; } = ScriptableObject.CreateInstance<ContentLoadingAudioPaletteAsset>();

		/// <summary>
		/// The source clips play on when the caller gives none; made on first use, kept across
		/// scenes.
		/// </summary>
		public SFXAudioSource Source
		{
			get
			{
				if (source == null)
				{
					GameObject go = new GameObject("UI Audio");
					Object.DontDestroyOnLoad(go);
					source = go.AddComponent<SFXAudioSource>();
				}
				return source;
			}
		}

		public void AdjustPitch(float pitch)
		{
			Source.Source.pitch = pitch;
		}

		public void PlayAudioClip(BelriTroAudioClip clip, SFXAudioSource source)
		{
			(source != null ? source : Source).Play(clip);
		}

		public void PlayOneShotAudio(BelriTroAudioClip clip, SFXAudioSource source)
		{
			(source != null ? source : Source).PlayOneShot(clip);
		}
	}
}
