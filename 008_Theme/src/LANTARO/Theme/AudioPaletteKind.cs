using System;
using BelriTro.Audio;
using UnityEngine;

namespace LANTARO.Theme
{
	/// <summary>
	/// The clips a selectable plays on press, release, click, hover and toggle, each as a single
	/// set and a random set, and the clips of its active and inactive states.
	/// </summary>
	public class AudioPaletteKind : BaseAudioPaletteAsset
	{
		[SerializeField]
		private BelriTroAudioClip[] singlePressClips = Array.Empty<BelriTroAudioClip>();

		[SerializeField]
		private BelriTroAudioClip[] randomPressClips = Array.Empty<BelriTroAudioClip>();

		[SerializeField]
		private BelriTroAudioClip[] singleReleaseClips = Array.Empty<BelriTroAudioClip>();

		[SerializeField]
		private BelriTroAudioClip[] randomReleaseClips = Array.Empty<BelriTroAudioClip>();

		[SerializeField]
		private BelriTroAudioClip[] singleClickClips = Array.Empty<BelriTroAudioClip>();

		[SerializeField]
		private BelriTroAudioClip[] randomClickClips = Array.Empty<BelriTroAudioClip>();

		[SerializeField]
		private BelriTroAudioClip[] singleHoverClips = Array.Empty<BelriTroAudioClip>();

		[SerializeField]
		private BelriTroAudioClip[] randomHoverClips = Array.Empty<BelriTroAudioClip>();

		[SerializeField]
		private BelriTroAudioClip[] singleToggleClips = Array.Empty<BelriTroAudioClip>();

		[SerializeField]
		private BelriTroAudioClip[] randomToggleClips = Array.Empty<BelriTroAudioClip>();

		[SerializeField]
		private BelriTroAudioClip[] activeClips = Array.Empty<BelriTroAudioClip>();

		[SerializeField]
		private BelriTroAudioClip[] inactiveClips = Array.Empty<BelriTroAudioClip>();

		public BelriTroAudioClip[] SinglePressClips => singlePressClips;

		public BelriTroAudioClip[] RandomPressClips => randomPressClips;

		public BelriTroAudioClip[] SingleReleaseClips => singleReleaseClips;

		public BelriTroAudioClip[] RandomReleaseClips => randomReleaseClips;

		public BelriTroAudioClip[] SingleClickClips => singleClickClips;

		public BelriTroAudioClip[] RandomClickClips => randomClickClips;

		public BelriTroAudioClip[] SingleHoverClips => singleHoverClips;

		public BelriTroAudioClip[] RandomHoverClips => randomHoverClips;

		public BelriTroAudioClip[] SingleToggleClips => singleToggleClips;

		public BelriTroAudioClip[] RandomToggleClips => randomToggleClips;

		/// <summary>
		/// Played when a themed toggle turns on.
		/// </summary>
		public BelriTroAudioClip[] ActiveClips => activeClips;

		/// <summary>
		/// Played when a themed toggle turns off.
		/// </summary>
		public BelriTroAudioClip[] InactiveClips => inactiveClips;
	}
}
