// Stand-in for Photon.Realtime.DisconnectCause: why a client was disconnected.
namespace Photon.Realtime
{
	public enum DisconnectCause
	{
		None,
		ServerAddressInvalid,
		InvalidRegion,
		DisconnectByServerLogic,
		DisconnectByClientLogic
	}
}
