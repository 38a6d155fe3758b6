// Stand-in for Photon.Realtime.Player: one actor in a room. The stand-in's rooms live in
// LocalServer, so every client in a room sees the same Player objects.
using ExitGames.Client.Photon;

namespace Photon.Realtime
{
	public class Player
	{
		internal Room RoomReference;

		public int ActorNumber { get; internal set; } = -1;

		public string NickName { get; set; }

		public string UserId { get; internal set; }

		public Hashtable CustomProperties { get; } = new Hashtable();

		public bool IsMasterClient => RoomReference != null && RoomReference.MasterClientId == ActorNumber;

		public override string ToString()
		{
			return "#" + ActorNumber + " '" + NickName + "'";
		}
	}
}
