using System;
using System.Text;
using System.Threading.Tasks;
using Photon.Voice.PUN;

/// <summary>
/// Voice chat connection kept alongside the game-room session.
/// </summary>
public class VoiceConnector : RealtimeConnection<VoiceConnector.VoiceClient>
{
    public override bool CanNavigateTo(SessionInfo session) { return default(bool); }
    private Task HandleDisconnectAsync(DisconnectCause cause) { return default(Task); }
    /// <summary>
    /// Takes the region ping handler so voice can follow the game connection.
    /// </summary>
    public Task InitializeAsync(RegionPingHandler regionPingHandler) { return default(Task); }
    /// <summary>
    /// Carries player state across from the previous connection state to the current one.
    /// </summary>
    internal static void LinkPlayers(ConnectionState previous, ConnectionState current) { }
    private Task DisconnectAsync() { return default(Task); }
    /// <summary>
    /// Voice client wrapper reporting state, mute and reconnect through callbacks.
    /// </summary>
    public class VoiceClient : ConnectionProtocol, IClientCallbacks
    {
        private PhotonVoiceNetwork VoiceNetwork
        {
            get { return default(PhotonVoiceNetwork); }
        }
        public event Action<ConnectionState, ConnectionState> PlayerStateChanged;
        /// <summary>
        /// Raised with true or false as the voice connection goes up or down.
        /// </summary>
        public event Action<bool> ConnectionStatusChanged
        {
            add { }
            remove { }
        }
        public bool IsTransmitting { get { return default(bool); } }
        public ConnectionState LocalPlayer { get { return default(ConnectionState); } }
        public bool IsConnected { get { return default(bool); } }
        public void ProcessEvent(DisconnectInfo info) { }
        /// <summary>
        /// Mute state of the local voice transmission.
        /// </summary>
        public bool IsMuted
        {
            get { return default(bool); }
            set { }
        }
        public bool IsInitialized { get { return default(bool); } }
        public bool IsJoined { get { return default(bool); } }
        public ClientMode ClientState { set { } }
        public bool IsReconnecting { get { return default(bool); } }
        /// <summary>
        /// Returns false when a reconnect could not be started.
        /// </summary>
        public bool TryReconnect() { return default(bool); }
        /// <summary>
        /// Returns false when joining the named channel could not be started.
        /// </summary>
        public bool TryJoinChannel(string channelName, JoinOptions options) { return default(bool); }
        public void ClearState() { }
        /// <summary>
        /// Returns false when connecting with the settings could not be started.
        /// </summary>
        public bool TryConnectWith(Photon.Realtime.AppSettings settings) { return default(bool); }
        public void LogDebug(object message) { }
        public void LogInfo(object message) { }
        public void LogWarning(object message, bool important) { }
        public IDisposable BeginScope() { return default(IDisposable); }
        private bool IsClientReady() { return default(bool); }
        /// <summary>
        /// Appends voice status text to the builder for status reports.
        /// </summary>
        public void AppendStatus(StringBuilder builder) { }
        /// <summary>
        /// Out name is only meaningful when the call returns true.
        /// </summary>
        public bool TryGetDeviceName(bool useDefault, out string deviceName) { deviceName = default; return default(bool); }
    }
}
