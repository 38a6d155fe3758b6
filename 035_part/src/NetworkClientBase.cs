/// <summary>
/// Abstract base that serves six client roles at once. Subclasses supply the connection, player
/// lookup and event sending, while this class holds send rate, timeout, pause scopes and status
/// text.
/// </summary>
public abstract class NetworkClientBase : IGameSession, IServerConnector, IConnectionListener, IEventSender, IPlayerProvider, IUpdateNotifier
{
    private readonly object syncRoot;
    private readonly object stateLock;
    private float sendRate;
    private float timeoutSeconds;
    public abstract event System.Action<Player2> PlayerEvent;
    public abstract bool HasPendingOps
    {
        get;
        set;
    }
    /// <summary>
    /// Write-only and abstract, kept apart from the concrete SendRate property below, so setting
    /// one is not the same call as setting the other.
    /// </summary>
    public abstract float SendRate2
    {
        set;
    }
    public abstract int PlayerCount
    {
        get;
    }
    public abstract int MaxPlayers
    {
        get;
    }
    public abstract Player2 LocalPlayer
    {
        get;
    }
    public int SessionId
    {
        get => default;
    }
    public abstract int ActorNumber
    {
        get;
    }
    public abstract int PingTime
    {
        get;
    }
    public bool IsLocal
    {
        get => default;
    }
    /// <summary>
    /// May return null; the interface marks this lookup CanBeNull, so callers must check the
    /// result.
    /// </summary>
    public abstract Player2 GetPlayer(int actorNumber);
    public float SendRate
    {
        get => default;
        set
        {
        }
    }
    public float TimeoutSeconds
    {
        get => default;
        set
        {
        }
    }
    public abstract bool ConnectUsing(Photon.Realtime.AppSettings settings);
    public abstract void Disconnect();
    public abstract bool TryConnect();
    public abstract void Disconnect2();
    /// <summary>
    /// The event code is a byte, so only codes 0 to 255 fit. The bool result reports whether the
    /// send was accepted.
    /// </summary>
    public abstract bool RaiseEvent(byte eventCode, ExitGames.Client.Photon.Hashtable content, EventOptions options, ExitGames.Client.Photon.SendOptions sendOptions);
    public abstract IRoomState ServerInfo
    {
        get;
    }
    public event IEventListener.Handler EventReceived
    {
        add
        {
        }
        remove
        {
        }
    }
    /// <summary>
    /// Handlers receive two connection values, letting a listener compare both sides of the change.
    /// </summary>
    public abstract event System.Action<IRealtimeConnection, IRealtimeConnection> StateChanged;
    public abstract bool IsConnecting
    {
        get;
    }
    public abstract IRealtimeConnection Connection
    {
        get;
    }
    public abstract bool IsReconnecting
    {
        get;
    }
    public abstract bool AutoJoin
    {
        get;
        set;
    }
    public abstract bool IsAuthenticated
    {
        get;
    }
    public abstract bool IsOnline
    {
        get;
    }
    public abstract ClientMode Mode
    {
        set;
    }
    public abstract bool Authenticate(string userId, AuthValues authValues);
    public abstract void SelectRegion(string region);
    public abstract void HandleEvent(IEventListener listener);
    private EventQueue IncomingEvents
    {
        get;
    }
    private EventQueue OutgoingEvents
    {
        get;
    }
    /// <summary>
    /// Rate sources are callbacks, so a value is read when the rate is computed; AddRateSource
    /// pairs each one with an owner and a priority.
    /// </summary>
    private ValueCache<System.Func<float>> RateSources
    {
        get;
    }
    public void Update() { }
    public event System.Action<bool> ConnectionChanged;
    public event System.Action Ready;
    public void OnStateChanged(object source, bool state) { }
    public void OnDataReceived(object source) { }
    public void OnDataSent(object source) { }
    /// <summary>
    /// The caller owns the returned scope and ends it by disposing it, best with a using block.
    /// </summary>
    public System.IDisposable BeginScope()
    {
        return default;
    }
    /// <summary>
    /// Virtual so subclasses can add to the status. The out text goes with the bool result.
    /// </summary>
    public virtual bool TryGetStatus(bool verbose, out string status)
    {
        status = default;
        return default;
    }
    private bool TryGetConnectionStatus(out string status) { status = default; return default; }
    private bool TryGetQueueStatus(out string status) { status = default; return default; }
    public bool CanSend()
    {
        return default;
    }
    public void AppendDebugInfo(System.Text.StringBuilder builder) { }
    private bool IsSuspended
    {
        get => default;
    }
    protected bool IsPaused
    {
        get => default;
    }
    protected bool IsRunning
    {
        get => default;
    }
    private void UpdateRates() { }
    private void AddRateSource(System.Func<float> source, object owner, int priority) { }
    public void HandleMessage(object message) { }
    public void Start() { }
    public void Stop() { }
    private void ApplySendRate(float rate) { }
    private float GetTimeoutValue() { return default; }
    private float GetSendRateValue() { return default; }
    private void ResetRates() { }
    public event System.Action Refreshed;
    public void Refresh() { }
    /// <summary>
    /// Holds its owner; isDisposed records whether this scope has already been disposed.
    /// </summary>
    private class PauseScope : System.IDisposable
    {
        private readonly NetworkClientBase owner;
        private bool isDisposed;
        public void Dispose() { }
        private void Release() { }
    }
}
