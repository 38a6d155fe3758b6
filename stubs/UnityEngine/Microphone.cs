// Stand-in for UnityEngine.Microphone: the recording devices of this machine. The stand-in has no
// audio input, so the list is empty.
namespace UnityEngine
{
	public static class Microphone
	{
		public static string[] devices { get; } = new string[0];
	}
}
