// Stand-in for Photon.Realtime.AppSettings: what a client connects with. Server names the host;
// the stand-in client reaches only LocalServer (this machine).
namespace Photon.Realtime
{
	public class AppSettings
	{
		public string AppIdRealtime;

		public string AppIdVoice;

		public string FixedRegion;

		public string Server;

		public int Port;
	}
}
