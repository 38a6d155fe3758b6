// Stand-in for Photon.Realtime.Room: a room on LocalServer, with its players and custom
// properties.
using System.Collections.Generic;
using ExitGames.Client.Photon;

namespace Photon.Realtime
{
	public class Room
	{
		public string Name { get; }

		/// <summary>
		/// A plain flag here; Photon's setter also sends the change to the server.
		/// </summary>
		public bool IsOpen { get; set; } = true;

		public bool IsVisible { get; set; } = true;

		public int MaxPlayers { get; set; }

		public int MasterClientId { get; internal set; }

		public Dictionary<int, Player> Players { get; } = new Dictionary<int, Player>();

		public int PlayerCount => Players.Count;

		public Hashtable CustomProperties { get; } = new Hashtable();

		public Room(string name)
		{
			Name = name;
		}

		public Player GetPlayer(int id)
		{
			return Players.TryGetValue(id, out Player player) ? player : null;
		}
	}
}
