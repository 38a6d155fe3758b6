using BelriTro.Core.Studio;

namespace BelriTro.Audio
{
	/// <summary>
	/// An audio clip with its stable id, as the game's audio plays it: 047's clip entry under the
	/// audio name.
	/// </summary>
	[System.Serializable]
	public class BelriTroAudioClip : BelriTroAudioClipEntry
	{
	}
}
