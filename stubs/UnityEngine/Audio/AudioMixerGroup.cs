// Stand-in for UnityEngine.Audio.AudioMixerGroup: a group of an audio mixer asset; no sound here.
namespace UnityEngine.Audio
{
	public class AudioMixerGroup : Object
	{
	}
}
