// Stand-in for ExitGames.Client.Photon.SendOptions: whether a message is sent reliably. The
// in-memory stand-in delivers every message, so it only carries the choice.
namespace ExitGames.Client.Photon
{
	public struct SendOptions
	{
		public static readonly SendOptions SendReliable = new SendOptions { Reliability = true };

		public static readonly SendOptions SendUnreliable = new SendOptions { Reliability = false };

		public bool Reliability;
	}
}
