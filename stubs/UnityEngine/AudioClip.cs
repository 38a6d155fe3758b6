// Stand-in for UnityEngine.AudioClip: an audio asset; no sound here.
namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
	}
}
