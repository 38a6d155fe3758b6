/*
 * Connects the voice client to a region chosen from measured pings and keeps it connected.
 * InitializeAsync waits for region pings, then resolves authentication values and app settings. It
 * picks the lowest-ping region when no fixed region is set, drops any existing connection and
 * connects with those settings. The nested client keeps the settings it connected with; they mark
 * it initialized and are reused by TryReconnect when a disconnect not caused by client logic
 * arrives. Its state handler tracks connection flips, local player replacements and the last
 * joined room, and rejoins that room once a reconnect reaches the master server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Photon.Realtime;
using Photon.Voice.PUN;
using UnityEngine;

public class VoiceConnector : RealtimeConnection<VoiceConnector.VoiceClient>
{
    public VoiceConnector(NetworkConnector config) : base(config)
    {
        // When the local player object is replaced, LinkPlayers carries the nickname and custom
        // properties forward.
        Protocol.PlayerStateChanged += LinkPlayers;
        OnRoomEvent(HandleDisconnectAsync);
    }
    /// <summary>
    /// Voice follows the game into a room once it is initialized.
    /// </summary>
    public override bool CanNavigateTo(SessionInfo session) { return base.CanNavigateTo(session) && Protocol.IsInitialized; }
    private Task HandleDisconnectAsync(DisconnectCause cause)
    {
        // Skipped after disposal, so a disposed connector never starts a reconnect.
        if (!IsDisposed)
        {
            Protocol.ProcessEvent(new DisconnectInfo(cause));
        }
        return Task.CompletedTask;
    }
    public async Task InitializeAsync(RegionPingHandler regionPingHandler)
    {
        // With no timeout given, the pinger uses its configured timeout and may return only the
        // pings gathered so far.
        IReadOnlyDictionary<string, int> pings = await regionPingHandler.GetRegionPingsAsync();
        AuthenticationValues authValues = await Config.ResolveConnectOptionsAsync(default);
        Photon.Realtime.AppSettings settings = Config.GetAppSettings(authValues);
        if (string.IsNullOrEmpty(settings.FixedRegion))
        {
            // Example: pings {"eu": 40, "us": 90} give "eu"; an empty dictionary gives null,
            // leaving FixedRegion unset.
            settings.FixedRegion = pings.OrderBy(ping => ping.Value).Select(ping => ping.Key).FirstOrDefault();
        }
        // An existing connection is dropped first because TryConnectWith refuses while connected.
        if (Protocol.IsConnected)
        {
            await DisconnectAsync();
        }
        // The mode is set before connecting because TryConnectWith returns false in Offline mode.
        Protocol.ClientState = Config.GetConnectionState(authValues);
        Protocol.Client.AuthValues = authValues;
        if (!Protocol.TryConnectWith(settings) || !Protocol.IsConnected)
        {
            // The message carries the client's last recorded disconnect cause.
            throw new InvalidOperationException("Voice could not connect: " + Protocol.Client.DisconnectedCause);
        }
    }
    internal static void LinkPlayers(ConnectionState previous, ConnectionState current)
    {
        // Values already on the new player win: ??= keeps an existing nickname and TryAdd skips
        // keys already present.
        current.NickName ??= previous.NickName;
        foreach (KeyValuePair<object, object> property in previous.CustomProperties)
        {
            current.CustomProperties.TryAdd(property.Key, property.Value);
        }
    }
    private Task DisconnectAsync()
    {
        // Clearing state first removes the stored settings and room name, so TryReconnect returns
        // false and no rejoin follows this disconnect.
        Protocol.ClearState();
        Protocol.Client.Disconnect();
        return Task.CompletedTask;
    }
    public class VoiceClient : ConnectionProtocol, IClientCallbacks
    {
        /// <summary>
        /// Non-null only after TryConnectWith; it marks the client initialized and is reused for
        /// every reconnect.
        /// </summary>
        private Photon.Realtime.AppSettings settings;
        private ClientMode mode;
        /// <summary>
        /// Name of the last joined room, which is rejoined after a reconnect reaches the master
        /// server.
        /// </summary>
        private string channel;
        private bool isReconnecting;
        /// <summary>
        /// Last reported connection flag, so ConnectionStatusChanged fires only when the flag
        /// flips.
        /// </summary>
        private bool wasConnected;
        private ConnectionState lastPlayer;
        private Action<bool> connectionStatusChanged;
        public VoiceClient()
        {
            Client.StateChanged += OnStateChanged;
        }
        /// <summary>
        /// Resolved through the PhotonVoiceNetwork singleton on each access.
        /// </summary>
        public override LoadBalancingClient Client => VoiceNetwork.Client;
        private PhotonVoiceNetwork VoiceNetwork
        {
            get { return PhotonVoiceNetwork.Instance; }
        }
        public event Action<ConnectionState, ConnectionState> PlayerStateChanged;
        public event Action<bool> ConnectionStatusChanged
        {
            add { connectionStatusChanged += value; }
            remove { connectionStatusChanged -= value; }
        }
        public bool IsTransmitting { get { return IsJoined && VoiceNetwork.PrimaryRecorder.IsCurrentlyTransmitting; } }
        public ConnectionState LocalPlayer { get { return Client.LocalPlayer; } }
        public bool IsConnected { get { return Client.IsConnected; } }
        /// <summary>
        /// Handles a disconnect: one the client did not ask for starts a reconnect.
        /// </summary>
        public void ProcessEvent(DisconnectInfo info)
        {
            // Disconnects caused by client logic are logged as info; any other cause is logged as
            // a warning.
            LogWarning("Voice disconnected: " + info.Cause, info.Cause != DisconnectCause.DisconnectByClientLogic);
            // Cleared so that a finished attempt is not reported as still reconnecting;
            // TryReconnect sets it again when it retries.
            isReconnecting = false;
            if (info.Cause != DisconnectCause.DisconnectByClientLogic)
            {
                TryReconnect();
            }
        }
        public bool IsMuted
        {
            get { return !VoiceNetwork.PrimaryRecorder.TransmitEnabled; }
            set { VoiceNetwork.PrimaryRecorder.TransmitEnabled = !value; }
        }
        public bool IsInitialized { get { return settings != null; } }
        public bool IsJoined { get { return Client.InRoom; } }
        public ClientMode ClientState { set { mode = value; } }
        public bool IsReconnecting { get { return isReconnecting; } }
        public bool TryReconnect()
        {
            // Returns false without stored settings, while connected, or in offline mode.
            if (!IsInitialized || IsConnected || mode == ClientMode.Offline)
            {
                return false;
            }
            isReconnecting = true;
            LogInfo("Voice reconnecting");
            return Client.ConnectUsingSettings(settings);
        }
        public bool TryJoinChannel(string channelName, JoinOptions options)
        {
            // Short-circuits: an empty name or a client that is not ready means no join request is
            // sent.
            return !string.IsNullOrEmpty(channelName) && IsClientReady() && Client.OpJoinOrCreateRoom(new EnterRoomParams { RoomName = channelName });
        }
        public void ClearState()
        {
            settings = null;
            channel = null;
            isReconnecting = false;
        }
        public bool TryConnectWith(Photon.Realtime.AppSettings settings)
        {
            // Refuses null settings, offline mode or an existing connection, and only then stores
            // the settings.
            if (settings == null || mode == ClientMode.Offline || IsConnected)
            {
                return false;
            }
            this.settings = settings;
            return Client.ConnectUsingSettings(settings);
        }
        public void LogDebug(object message) { Debug.Log("[Voice] " + message); }
        public void LogInfo(object message) { Debug.Log("[Voice] " + message); }
        public void LogWarning(object message, bool important)
        {
            if (important)
            {
                Debug.LogWarning("[Voice] " + message);
            }
            else
            {
                LogInfo(message);
            }
        }
        /// <summary>
        /// Mutes the voice until the returned scope is disposed.
        /// </summary>
        public IDisposable BeginScope() { return new ActionScope<bool>(muted => IsMuted = muted, true, IsMuted); }
        /// <summary>
        /// Requires stored settings and a connected, ready client that is not already in a room, so
        /// a second join is refused.
        /// </summary>
        private bool IsClientReady() { return IsInitialized && Client.IsConnectedAndReady && !Client.InRoom; }
        public void AppendStatus(StringBuilder builder)
        {
            builder.Append("Voice: ").Append(Client.State);
            if (IsJoined)
            {
                builder.Append(" in ").Append(Client.CurrentRoom.Name);
            }
            if (IsReconnecting)
            {
                builder.Append(", reconnecting");
            }
            // Muted takes precedence over transmitting, and silent is reported only when neither
            // applies.
            builder.Append(IsMuted ? ", muted" : IsTransmitting ? ", transmitting" : ", silent").AppendLine();
        }
        public bool TryGetDeviceName(bool useDefault, out string deviceName)
        {
            deviceName = VoiceNetwork.PrimaryRecorder.MicrophoneDevice;
            // Falls back to the first system microphone only when no device is chosen and
            // useDefault is set.
            if (string.IsNullOrEmpty(deviceName) && useDefault && Microphone.devices.Length > 0)
            {
                deviceName = Microphone.devices[0];
            }
            return !string.IsNullOrEmpty(deviceName);
        }
        private void OnStateChanged(Photon.Realtime.ClientState previous, Photon.Realtime.ClientState current)
        {
            if (Client.IsConnected != wasConnected)
            {
                wasConnected = Client.IsConnected;
                connectionStatusChanged?.Invoke(wasConnected);
            }
            // The first assignment from null raises nothing; PlayerStateChanged fires only when
            // one player object replaces another.
            if (Client.LocalPlayer != lastPlayer)
            {
                ConnectionState before = lastPlayer;
                lastPlayer = Client.LocalPlayer;
                if (before != null)
                {
                    PlayerStateChanged?.Invoke(before, lastPlayer);
                }
            }
            // The branches are exclusive: joining records the room name, and any transition out of
            // Leaving clears it. Reaching the master server during a reconnect ends the reconnect
            // and rejoins the remembered room.
            if (current == Photon.Realtime.ClientState.Joined)
            {
                channel = Client.CurrentRoom.Name;
            }
            else if (previous == Photon.Realtime.ClientState.Leaving)
            {
                channel = null;
            }
            else if (current == Photon.Realtime.ClientState.ConnectedToMasterServer && isReconnecting)
            {
                isReconnecting = false;
                if (channel != null)
                {
                    TryJoinChannel(channel, new JoinOptions());
                }
            }
        }
    }
}
