using UnityEngine;

namespace BelriTro.Audio
{
	/// <summary>
	/// Plays the game's clips through the engine's audio source beside it.
	/// </summary>
	[RequireComponent(typeof(AudioSource))]
	public class SFXAudioSource : MonoBehaviour
	{
		public AudioSource Source => GetComponent<AudioSource>();

		public void Play(BelriTroAudioClip clip, bool loop = false)
		{
			AudioSource source = Source;
			source.clip = clip.Clip;
			source.loop = loop;
			source.Play();
		}

		public void PlayOneShot(BelriTroAudioClip clip)
		{
			Source.PlayOneShot(clip.Clip);
		}

		public void Stop()
		{
			Source.Stop();
		}
	}
}
