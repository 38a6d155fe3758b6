// Stand-in for ExitGames.Client.Photon.StatusCode: the peer's connection status codes (values as
// in Photon).
namespace ExitGames.Client.Photon
{
	public enum StatusCode
	{
		ExceptionOnConnect = 1023,
		Connect = 1024,
		Disconnect = 1025
	}
}
