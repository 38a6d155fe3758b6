// Not a Photon API: the in-memory server that the stand-in LoadBalancingClient talks to, in place
// of Photon's cloud. It runs in this process only: Host names this machine, rooms are kept per
// region with their players and properties, events and property changes are handed to the
// clients in the room, and region pings are answered locally.
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using ExitGames.Client.Photon;

namespace Photon.Realtime
{
	public static class LocalServer
	{
		/// <summary>The only server the stand-in client connects to: this machine.</summary>
		public const string Host = "localhost";

		/// <summary>The regions this server serves.</summary>
		public static readonly List<string> Regions = new List<string> { "local" };

		private static readonly object sync = new object();

		private static readonly Dictionary<string, Entry> rooms = new Dictionary<string, Entry>();

		private class Entry
		{
			public string Key;

			public Room Room;

			public int NextActor = 1;

			public readonly List<LoadBalancingClient> Clients = new List<LoadBalancingClient>();
		}

		internal static DisconnectCause Accept(AppSettings settings)
		{
			if (settings.Server != Host)
			{
				return DisconnectCause.ServerAddressInvalid;
			}
			lock (sync)
			{
				return string.IsNullOrEmpty(settings.FixedRegion) || Regions.Contains(settings.FixedRegion) ? DisconnectCause.None : DisconnectCause.InvalidRegion;
			}
		}

		internal static List<string> RegionList()
		{
			lock (sync)
			{
				return new List<string>(Regions);
			}
		}

		/// <summary>Answers a ping: the milliseconds of a round trip through the thread pool.</summary>
		internal static int Ping(string region)
		{
			lock (sync)
			{
				if (!Regions.Contains(region))
				{
					return Region.UnreachablePing;
				}
			}
			Stopwatch watch = Stopwatch.StartNew();
			Task.Run(() => region).Wait();
			return (int)watch.ElapsedMilliseconds;
		}

		/// <summary>Puts the client's local player into the room (created when missing); null when the room is closed or full.</summary>
		internal static Room Join(LoadBalancingClient client, string region, string roomName)
		{
			Player player = client.LocalPlayer;
			lock (sync)
			{
				string key = region + "/" + roomName;
				if (!rooms.TryGetValue(key, out Entry entry))
				{
					rooms[key] = entry = new Entry { Key = key, Room = new Room(roomName) };
				}
				Room room = entry.Room;
				if (!room.IsOpen || (room.MaxPlayers > 0 && room.PlayerCount >= room.MaxPlayers))
				{
					return null;
				}
				player.ActorNumber = entry.NextActor++;
				player.RoomReference = room;
				room.Players[player.ActorNumber] = player;
				if (room.PlayerCount == 1)
				{
					room.MasterClientId = player.ActorNumber;
				}
				entry.Clients.Add(client);
				return room;
			}
		}

		/// <summary>Tells everyone in the client's room, the client too, that it joined.</summary>
		internal static void AnnounceJoin(LoadBalancingClient client)
		{
			Deliver(client, EventCode.Join, null, null, ReceiverGroup.All, null);
		}

		internal static void Leave(LoadBalancingClient client)
		{
			Player player = client.LocalPlayer;
			int actor = player.ActorNumber;
			Deliver(client, EventCode.Leave, null, null, ReceiverGroup.Others, null);
			lock (sync)
			{
				Entry entry = Find(client);
				if (entry == null)
				{
					return;
				}
				entry.Clients.Remove(client);
				entry.Room.Players.Remove(actor);
				if (entry.Room.MasterClientId == actor)
				{
					entry.Room.MasterClientId = entry.Room.Players.Count > 0 ? entry.Room.Players.Keys.Min() : 0;
				}
				if (entry.Clients.Count == 0)
				{
					rooms.Remove(entry.Key);
				}
				player.RoomReference = null;
				player.ActorNumber = -1;
			}
		}

		internal static void RaiseEvent(LoadBalancingClient sender, byte code, object content, RaiseEventOptions options)
		{
			Deliver(sender, code, ParameterCode.CustomEventContent, content, options.Receivers, options.TargetActors);
		}

		/// <summary>Sets the properties of the room (target 0) or of one player; a null value removes the key.</summary>
		internal static bool SetProperties(LoadBalancingClient sender, int targetActor, Hashtable properties)
		{
			lock (sync)
			{
				Room room = Find(sender)?.Room;
				Hashtable table = targetActor == 0 ? room?.CustomProperties : room?.GetPlayer(targetActor)?.CustomProperties;
				if (table == null)
				{
					return false;
				}
				foreach (KeyValuePair<object, object> pair in properties)
				{
					if (pair.Value == null)
					{
						table.Remove(pair.Key);
					}
					else
					{
						table[pair.Key] = pair.Value;
					}
				}
			}
			var changed = new Hashtable();
			foreach (KeyValuePair<object, object> pair in properties)
			{
				changed[pair.Key] = pair.Value;
			}
			Deliver(sender, EventCode.PropertiesChanged, ParameterCode.Properties, changed, ReceiverGroup.All, null, targetActor);
			return true;
		}

		private static Entry Find(LoadBalancingClient client)
		{
			return rooms.Values.FirstOrDefault(entry => entry.Clients.Contains(client));
		}

		private static void Deliver(LoadBalancingClient sender, byte code, byte? key, object value, ReceiverGroup receivers, int[] targetActors, int targetActor = 0)
		{
			int actor = sender.LocalPlayer.ActorNumber;
			List<LoadBalancingClient> recipients;
			lock (sync)
			{
				Entry entry = Find(sender);
				if (entry == null)
				{
					return;
				}
				recipients = entry.Clients.Where(client => targetActors != null
					? targetActors.Contains(client.LocalPlayer.ActorNumber)
					: receivers == ReceiverGroup.All || (receivers == ReceiverGroup.Others ? client != sender : client.LocalPlayer.IsMasterClient)).ToList();
			}
			foreach (LoadBalancingClient client in recipients)
			{
				var data = new EventData { Code = code };
				data.Parameters[ParameterCode.ActorNr] = actor;
				if (key.HasValue)
				{
					data.Parameters[key.Value] = value;
				}
				if (code == EventCode.PropertiesChanged)
				{
					data.Parameters[ParameterCode.TargetActorNr] = targetActor;
				}
				client.Receive(data);
			}
		}
	}
}
