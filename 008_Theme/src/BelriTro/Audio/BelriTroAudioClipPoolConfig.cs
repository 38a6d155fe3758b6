using System;

namespace BelriTro.Audio
{
	/// <summary>
	/// A pool of clips to pick one from each time a sound plays.
	/// </summary>
	[Serializable]
	public class BelriTroAudioClipPoolConfig
	{
		public BelriTroAudioClip[] audioClips;
	}
}
