// Stand-in for Photon.Voice.Unity.Recorder: records the chosen microphone and transmits it while
// transmission is enabled. Nothing is captured here; with no microphone nothing is transmitted.
namespace Photon.Voice.Unity
{
	public class Recorder
	{
		public bool TransmitEnabled { get; set; } = true;

		/// <summary>The chosen microphone's name; null for none.</summary>
		public string MicrophoneDevice { get; set; }

		public bool IsCurrentlyTransmitting => TransmitEnabled && !string.IsNullOrEmpty(MicrophoneDevice);
	}
}
