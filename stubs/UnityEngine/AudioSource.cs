// Stand-in for UnityEngine.AudioSource: a component that plays audio clips, as plain state; no
// sound is made.
namespace UnityEngine
{
	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }

		public float pitch { get; set; } = 1f;

		public float volume { get; set; } = 1f;

		public bool loop { get; set; }

		/// <summary>True from Play until Stop (clips have no length here).</summary>
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = clip != null;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		/// <summary>Plays the clip over what is playing, without making it the source's clip; no sound here.</summary>
		public void PlayOneShot(AudioClip clip)
		{
		}
	}
}
