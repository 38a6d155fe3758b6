using BelriTro.Datastructures.Singletons.Runtime;
using UnityEngine;

namespace BelriTro.Audio
{
	/// <summary>
	/// The game's sound player: the one live instance plays the UI's sound cues.
	/// </summary>
	public class AudioManager : SingletonMonoBehaviour<AudioManager>
	{
		/// <summary>
		/// Plays one clip of the cue's pool, picked at random, through the game's audio service; a cue
		/// with no clips plays nothing.
		/// </summary>
		public void Play(BelriTroAudioClipPoolConfig config)
		{
			BelriTroAudioClip[] clips = config?.audioClips;
			if (clips == null || clips.Length == 0)
			{
				return;
			}
			Service.Audio.PlayOneShotAudio(clips[Random.Range(0, clips.Length)], Service.Audio.Source);
		}
	}
}
