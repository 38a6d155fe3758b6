// Stand-in for Photon.Voice.PUN.PhotonVoiceNetwork: the voice connection singleton, with its own
// realtime client (which reaches only LocalServer) and its primary recorder. A plain object here.
using Photon.Realtime;
using Photon.Voice.Unity;

namespace Photon.Voice.PUN
{
	public class PhotonVoiceNetwork
	{
		private static PhotonVoiceNetwork instance;

		public static PhotonVoiceNetwork Instance => instance ??= new PhotonVoiceNetwork();

		public LoadBalancingClient Client { get; } = new LoadBalancingClient();

		public Recorder PrimaryRecorder { get; set; } = new Recorder();
	}
}
