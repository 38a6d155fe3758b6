using UnityEngine;

namespace BelriTro.Audio
{
	/// <summary>
	/// An asset naming the pool of clips one sound cue picks from.
	/// </summary>
	public class BelriTroAudioClipPoolConfig : ScriptableObject
	{
	}
}
