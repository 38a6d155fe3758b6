// Stand-in for Photon.Realtime.ClientState: the states a realtime client goes through.
namespace Photon.Realtime
{
	public enum ClientState
	{
		PeerCreated,
		ConnectingToMasterServer,
		ConnectedToMasterServer,
		JoinedLobby,
		Joining,
		Joined,
		Leaving,
		Disconnecting,
		Disconnected
	}
}
