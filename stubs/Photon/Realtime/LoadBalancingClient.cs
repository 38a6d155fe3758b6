// Stand-in for Photon.Realtime.LoadBalancingClient: the realtime client. It connects only to
// LocalServer (this machine), joins and leaves its rooms, raises events and sets properties there;
// state changes and events arrive at once, on the calling thread.
using System;
using ExitGames.Client.Photon;

namespace Photon.Realtime
{
	public class LoadBalancingClient
	{
		private ClientState state = ClientState.PeerCreated;

		public event Action<ClientState, ClientState> StateChanged;

		public event Action<EventData> EventReceived;

		public AuthenticationValues AuthValues { get; set; }

		public Player LocalPlayer { get; private set; } = new Player();

		public Room CurrentRoom { get; private set; }

		public string CloudRegion { get; private set; }

		public RegionHandler RegionHandler { get; private set; }

		public DisconnectCause DisconnectedCause { get; private set; }

		public string NickName
		{
			get => LocalPlayer.NickName;
			set => LocalPlayer.NickName = value;
		}

		public ClientState State
		{
			get => state;
			set
			{
				if (state == value)
				{
					return;
				}
				ClientState previous = state;
				state = value;
				StateChanged?.Invoke(previous, value);
			}
		}

		public bool IsConnected => State != ClientState.PeerCreated && State != ClientState.Disconnected;

		public bool IsConnectedAndReady => State == ClientState.ConnectedToMasterServer || State == ClientState.JoinedLobby || State == ClientState.Joined;

		public bool InLobby => State == ClientState.JoinedLobby;

		public bool InRoom => State == ClientState.Joined && CurrentRoom != null;

		/// <summary>Connects with a new local player; false when already connected. A refused connection ends Disconnected with its cause.</summary>
		public bool ConnectUsingSettings(AppSettings appSettings)
		{
			if (appSettings == null)
			{
				throw new ArgumentNullException(nameof(appSettings));
			}
			if (IsConnected)
			{
				return false;
			}
			LocalPlayer = new Player { NickName = LocalPlayer.NickName, UserId = AuthValues?.UserId };
			DisconnectedCause = DisconnectCause.None;
			State = ClientState.ConnectingToMasterServer;
			// Connecting finishes within this call; Photon's client only starts connecting here
			// and changes state later, as its service loop runs.
			DisconnectCause refused = LocalServer.Accept(appSettings);
			if (refused != DisconnectCause.None)
			{
				DisconnectedCause = refused;
				State = ClientState.Disconnected;
				return true;
			}
			RegionHandler = new RegionHandler(LocalServer.RegionList());
			CloudRegion = !string.IsNullOrEmpty(appSettings.FixedRegion) ? appSettings.FixedRegion : RegionHandler.EnabledRegions.Count > 0 ? RegionHandler.EnabledRegions[0].Code : null;
			State = ClientState.ConnectedToMasterServer;
			return true;
		}

		public void Disconnect(DisconnectCause cause = DisconnectCause.DisconnectByClientLogic)
		{
			if (!IsConnected)
			{
				return;
			}
			State = ClientState.Disconnecting;
			if (CurrentRoom != null)
			{
				LocalServer.Leave(this);
				CurrentRoom = null;
			}
			DisconnectedCause = cause;
			// Disconnected is reached at once here; Photon's client gets there later, when the
			// peer reports the disconnect.
			State = ClientState.Disconnected;
		}

		/// <summary>Joins the named room, creating it when missing; false when not ready or the room is closed or full.</summary>
		public bool OpJoinOrCreateRoom(EnterRoomParams enterRoomParams)
		{
			if (State != ClientState.ConnectedToMasterServer && State != ClientState.JoinedLobby)
			{
				return false;
			}
			State = ClientState.Joining;
			// The join happens within this call, and its result is returned; Photon's call only
			// sends the request, and the room arrives later.
			CurrentRoom = LocalServer.Join(this, CloudRegion, enterRoomParams.RoomName);
			State = CurrentRoom != null ? ClientState.Joined : ClientState.ConnectedToMasterServer;
			if (CurrentRoom != null)
			{
				LocalServer.AnnounceJoin(this);
			}
			return CurrentRoom != null;
		}

		public bool OpLeaveRoom(bool becomeInactive)
		{
			if (!InRoom)
			{
				return false;
			}
			State = ClientState.Leaving;
			LocalServer.Leave(this);
			CurrentRoom = null;
			State = ClientState.ConnectedToMasterServer;
			return true;
		}

		public bool OpRaiseEvent(byte eventCode, object customEventContent, RaiseEventOptions raiseEventOptions, SendOptions sendOptions)
		{
			if (!InRoom)
			{
				return false;
			}
			LocalServer.RaiseEvent(this, eventCode, customEventContent, raiseEventOptions ?? RaiseEventOptions.Default);
			return true;
		}

		public bool OpSetCustomPropertiesOfRoom(Hashtable propertiesToSet)
		{
			return InRoom && LocalServer.SetProperties(this, 0, propertiesToSet);
		}

		public bool OpSetCustomPropertiesOfActor(int actorNr, Hashtable propertiesToSet)
		{
			return InRoom && LocalServer.SetProperties(this, actorNr, propertiesToSet);
		}

		internal void Receive(EventData data)
		{
			EventReceived?.Invoke(data);
		}
	}
}
