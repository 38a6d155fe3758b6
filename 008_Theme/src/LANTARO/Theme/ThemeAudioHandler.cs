using BelriTro.Audio;
using UnityEngine;

namespace LANTARO.Theme
{
	/// <summary>
	/// Plays a theme's state sounds from its audio palette, or the service's button palette when
	/// it has none.
	/// </summary>
	public class ThemeAudioHandler
	{
		public AudioPaletteKind Palette { get; set; }

		public void PlayStateAudio(ThemeState state)
		{
			AudioPaletteKind palette = Palette != null ? Palette : Service.Audio.ButtonAudioPalette;
			BelriTroAudioClip[] clips = state == ThemeState.Active ? palette.ActiveClips : palette.InactiveClips;
			if (clips.Length > 0)
			{
				Service.Audio.PlayAudioClip(clips[Random.Range(0, clips.Length)], null);
			}
		}
	}
}
