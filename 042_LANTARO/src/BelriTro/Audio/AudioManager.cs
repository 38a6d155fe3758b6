using BelriTro.Datastructures.Singletons.Runtime;

namespace BelriTro.Audio
{
	/// <summary>
	/// The game's sound player: the one live instance plays the UI's sound cues.
	/// </summary>
	public class AudioManager : SingletonMonoBehaviour<AudioManager>
	{
		/// <summary>
		/// Plays a clip of the cue's pool. The pool's clips and the audio service that sounds them
		/// come with part 008 (not yet in the build); until then no clip is played.
		/// </summary>
		public void Play(BelriTroAudioClipPoolConfig config)
		{
		}
	}
}
