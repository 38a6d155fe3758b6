/*
 * Adapts a LoadBalancingClient to the program's network client. The constructor hooks the client's
 * state and event callbacks, and Dispose unhooks them. ConnectUsing stores the settings that
 * TryConnect needs. Each state change works out whether the client is online, records LastError
 * and raises StateChanged, then on going online starts region pings and, with AutoJoin, rejoins
 * the last room. Each received event goes first to MessageReceived subscribers, then to
 * PlayerEvent for joins and leaves, then to the base's OnDataReceived.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ExitGames.Client.Photon;
using Photon.Realtime;

/// <summary>
/// The program's network client: NetworkClientBase over a Photon realtime client, which is also
/// its connection (IRealtimeConnection) and its room state (IRoomState). Events the client
/// receives wait in the base's incoming queue until Update.
/// </summary>
public class PhotonNetworkClient : NetworkClientBase, IRealtimeConnection, IRoomState
{
    private readonly LoadBalancingClient client;

    private Photon.Realtime.AppSettings settings;

    private ClientMode mode;

    private string region;

    private string lastRoom;

    private bool isReconnecting;

    private bool wasOnline;

    private Player lastLocalPlayer;

    /// <summary>
    /// These handlers stay attached to the shared client until Dispose removes them.
    /// </summary>
    public PhotonNetworkClient(LoadBalancingClient client)
    {
        this.client = client;
        client.StateChanged += OnClientStateChanged;
        client.EventReceived += OnClientEvent;
    }

    public override event Action<Player2> PlayerEvent;

    public override event Action<IRealtimeConnection, IRealtimeConnection> StateChanged;

    public event INetworkEventListener.Handler MessageReceived;

    public event Action<Player, Player> PlayerChanged;

    public override bool HasPendingOps { get; set; }

    /// <summary>
    /// The send rate applied last; the stand-in client delivers at once, so nothing paces by it.
    /// </summary>
    public float AppliedSendRate { get; private set; }

    public override float SendRate2
    {
        set { AppliedSendRate = value; }
    }

    public override int PlayerCount => client.CurrentRoom?.PlayerCount ?? 0;

    public override int MaxPlayers => client.CurrentRoom?.MaxPlayers ?? 0;

    public override Player2 LocalPlayer => client.LocalPlayer;

    public override int ActorNumber => client.LocalPlayer.ActorNumber;

    /// <summary>
    /// The measured ping of the region connected to.
    /// </summary>
    public override int PingTime => client.RegionHandler?.EnabledRegions.FirstOrDefault(known => known.Code == client.CloudRegion)?.Ping ?? 0;

    public override Player2 GetPlayer(int actorNumber)
    {
        return client.CurrentRoom?.GetPlayer(actorNumber);
    }

    public override bool ConnectUsing(Photon.Realtime.AppSettings settings)
    {
        this.settings = settings;
        return TryConnect();
    }

    public override void Disconnect()
    {
        client.Disconnect();
    }

    public override bool TryConnect()
    {
        // Refuses before ConnectUsing has supplied settings, while Mode is Offline, or while
        // already connected.
        if (settings == null || mode == ClientMode.Offline || client.IsConnected)
        {
            return false;
        }
        HasPendingOps = true;
        // True only when the last disconnect had a cause other than None or
        // DisconnectByClientLogic. Both flags are cleared once ConnectUsingSettings returns, so
        // IsReconnecting and HasPendingOps read true only while that call runs.
        isReconnecting = client.DisconnectedCause != DisconnectCause.None && client.DisconnectedCause != DisconnectCause.DisconnectByClientLogic;
        if (region != null)
        {
            // This writes the region from SelectRegion into the caller's settings object, so the
            // override stays in it.
            settings.FixedRegion = region;
        }
        bool started = client.ConnectUsingSettings(settings);
        isReconnecting = false;
        HasPendingOps = false;
        return started;
    }

    public override void Disconnect2()
    {
        Disconnect();
    }

    public override bool RaiseEvent(byte eventCode, Hashtable content, EventOptions options, SendOptions sendOptions)
    {
        // OnDataSent is reached only when the base allows sending and the client accepted the
        // operation.
        if (!CanSend() || !client.OpRaiseEvent(eventCode, content, options, sendOptions))
        {
            return false;
        }
        OnDataSent(this);
        return true;
    }

    public override IRoomState ServerInfo => this;

    public override bool IsConnecting => client.State == ClientState.ConnectingToMasterServer;

    /// <summary>
    /// Null while disconnected, so callers can test the connection with a null check.
    /// </summary>
    public override IRealtimeConnection Connection => client.IsConnected ? this : null;

    public override bool IsReconnecting => isReconnecting;

    /// <summary>
    /// Rejoins the last room after each connect.
    /// </summary>
    public override bool AutoJoin { get; set; }

    public override bool IsAuthenticated => client.IsConnectedAndReady && client.AuthValues != null;

    public override bool IsOnline => client.IsConnectedAndReady;

    /// <summary>
    /// Offline disconnects and keeps the client from connecting.
    /// </summary>
    public override ClientMode Mode
    {
        set
        {
            mode = value;
            // Only Offline acts at once. Setting another mode does not reconnect; TryConnect must
            // be called again.
            if (value == ClientMode.Offline)
            {
                client.Disconnect();
            }
        }
    }

    public override bool Authenticate(string userId, AuthValues authValues)
    {
        // Credentials can be set only while disconnected. Null authValues is replaced by a new
        // instance, and userId is written onto whichever object is used.
        if (client.IsConnected)
        {
            return false;
        }
        client.AuthValues = authValues ?? new AuthValues();
        client.AuthValues.UserId = userId;
        return true;
    }

    /// <summary>
    /// Takes effect at the next connect.
    /// </summary>
    public override void SelectRegion(string region)
    {
        this.region = region;
    }

    public override void HandleEvent(INetworkEventListener listener)
    {
        // Adds the listener to the base's EventReceived, not to MessageReceived as Subscribe does.
        EventReceived += listener.OnEvent;
    }

    public Room CurrentRoom => client.CurrentRoom;

    public bool IsConnected => client.IsConnected;

    public bool IsInLobby => client.InLobby;

    public bool IsReady => client.IsConnectedAndReady;

    public Exception LastError { get; private set; }

    /// <summary>
    /// Precedence: connected gives Connect; otherwise a recorded LastError gives
    /// ExceptionOnConnect; otherwise Disconnect.
    /// </summary>
    public StatusCode Status => client.IsConnected ? StatusCode.Connect : LastError != null ? StatusCode.ExceptionOnConnect : StatusCode.Disconnect;

    /// <summary>
    /// A listener that is an INetworkEventListener gets every message at once, unqueued.
    /// </summary>
    public void Subscribe(object listener)
    {
        if (listener is INetworkEventListener eventListener)
        {
            MessageReceived += eventListener.OnEvent;
        }
    }

    public void Unsubscribe(object listener)
    {
        if (listener is INetworkEventListener eventListener)
        {
            MessageReceived -= eventListener.OnEvent;
        }
    }

    public bool IsOpen => client.CurrentRoom?.IsOpen ?? false;

    public bool IsVisible => client.CurrentRoom?.IsVisible ?? false;

    /// <summary>
    /// Each read builds a new list of snapshots; outside a room the list is empty.
    /// </summary>
    public IReadOnlyList<PlayerSnapshot> Players => client.CurrentRoom?.Players.Values.Select(player => new PlayerSnapshot(player)).ToList() ?? new List<PlayerSnapshot>();

    /// <summary>
    /// Leaves the current room, joins the named one and calls onJoined once in it.
    /// </summary>
    public bool RequestJoin(Action onJoined, string roomName)
    {
        if (!client.IsConnectedAndReady)
        {
            return false;
        }
        // lastRoom is recorded before the join request, so AutoJoin retries it even when
        // OpJoinOrCreateRoom returns false. onJoined runs within this call as soon as that request
        // returns true.
        client.OpLeaveRoom(false);
        lastRoom = roomName;
        if (!client.OpJoinOrCreateRoom(new EnterRoomParams { RoomName = roomName }))
        {
            return false;
        }
        onJoined?.Invoke();
        return true;
    }

    public void Dispose()
    {
        // The base is stopped before the client callbacks are unhooked.
        Stop();
        client.StateChanged -= OnClientStateChanged;
        client.EventReceived -= OnClientEvent;
    }

    private void OnClientStateChanged(ClientState previous, ClientState current)
    {
        // The LocalPlayer reference is compared on every state change. The first change passes
        // null as the previous player.
        if (client.LocalPlayer != lastLocalPlayer)
        {
            Player before = lastLocalPlayer;
            lastLocalPlayer = client.LocalPlayer;
            PlayerChanged?.Invoke(before, lastLocalPlayer);
        }
        // Still counts as offline while connecting to the master server.
        bool online = client.IsConnected && client.State != ClientState.ConnectingToMasterServer;
        // A fall from ConnectingToMasterServer straight to Disconnected is recorded as a connect
        // failure, even when the online flag does not change.
        if (previous == ClientState.ConnectingToMasterServer && current == ClientState.Disconnected)
        {
            LastError = new InvalidOperationException("Could not connect: " + client.DisconnectedCause);
        }
        // Past this point runs only on a real online/offline transition; repeated states of the
        // same kind return here.
        if (online == wasOnline)
        {
            return;
        }
        wasOnline = online;
        if (online)
        {
            LastError = null;
            StateChanged?.Invoke(null, this);
        }
        else
        {
            // A disconnect the client asked for leaves LastError as it was.
            if (client.DisconnectedCause != DisconnectCause.DisconnectByClientLogic)
            {
                LastError = new InvalidOperationException("Disconnected: " + client.DisconnectedCause);
            }
            StateChanged?.Invoke(this, null);
        }
        // The base hook runs after this class's own StateChanged subscribers.
        OnStateChanged(this, online);
        if (online)
        {
            // Starts a ping of the regions with a callback that ignores the result.
            client.RegionHandler.PingMinimumOfRegions(regions => { }, null);
            if (AutoJoin && lastRoom != null)
            {
                // Rejoins the room last named in RequestJoin after every transition to online.
                client.OpJoinOrCreateRoom(new EnterRoomParams { RoomName = lastRoom });
            }
        }
    }

    private void OnClientEvent(EventData data)
    {
        // MessageReceived gets every event before the base sees it. For Join and Leave,
        // PlayerEvent gets the sender's player looked up in the current room, which is null
        // outside a room.
        MessageReceived?.Invoke(data);
        if (data.Code == EventCode.Join || data.Code == EventCode.Leave)
        {
            PlayerEvent?.Invoke(GetPlayer(data.Sender));
        }
        OnDataReceived(data);
    }
}
