/// <summary>
/// Abstract network client that queues incoming events and delivers them to EventReceived
/// subscribers from Update, and sends outgoing events at once when allowed or queues them for
/// Update. Subclasses supply the transport: connecting, disconnecting, RaiseEvent and the applied
/// rate through SendRate2. Start and Stop flip the running flag under a lock; Start counts a new
/// session and connects, and Stop disconnects, drops both queues and clears rate sources. Each open
/// pause scope raises a counter that halts delivery and sending until it is disposed.
/// </summary>
public abstract class NetworkClientBase : INetworkSession, IServerConnector, IConnectionListener, IEventSender, IPlayerProvider, IUpdateNotifier
{
    /// <summary>
    /// Guards the eventReceived delegate so subscription changes and the snapshot taken in Update
    /// do not race.
    /// </summary>
    private readonly object syncRoot;
    /// <summary>
    /// Makes the check-and-set of isRunning, and the sessionId increment, atomic in Start and Stop.
    /// </summary>
    private readonly object stateLock;
    private float sendRate;
    private float timeoutSeconds;
    /// <summary>
    /// Number of open PauseScope objects, changed with Interlocked and read with Volatile; above
    /// zero means paused.
    /// </summary>
    private int pauseCount;
    private bool isRunning;
    private int sessionId;
    private int sentCount;
    private INetworkEventListener.Handler eventReceived;
    protected NetworkClientBase()
    {
        syncRoot = new object();
        stateLock = new object();
        IncomingEvents = new EventQueue();
        OutgoingEvents = new EventQueue();
        RateSources = new ValueCache<System.Func<float>>();
    }
    public abstract event System.Action<Player2> PlayerEvent;
    public abstract bool HasPendingOps
    {
        get;
        set;
    }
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
    /// <summary>
    /// Counts the runs: each Start begins a new session.
    /// </summary>
    public int SessionId
    {
        get => sessionId;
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
        get => !IsOnline;
    }
    public abstract Player2 GetPlayer(int actorNumber);
    public float SendRate
    {
        get => sendRate;
        // Applied at once, but a registered rate source takes precedence, so the applied rate may
        // not change.
        set
        {
            sendRate = value;
            UpdateRates();
        }
    }
    public float TimeoutSeconds
    {
        get => timeoutSeconds;
        // Within this class the value is only reported by AppendDebugInfo.
        set
        {
            timeoutSeconds = value;
        }
    }
    public abstract bool ConnectUsing(Photon.Realtime.AppSettings settings);
    public abstract void Disconnect();
    public abstract bool TryConnect();
    public abstract void Disconnect2();
    public abstract bool RaiseEvent(byte eventCode, ExitGames.Client.Photon.Hashtable content, EventOptions options, ExitGames.Client.Photon.SendOptions sendOptions);
    public abstract IRoomState ServerInfo
    {
        get;
    }
    public event INetworkEventListener.Handler EventReceived
    {
        add
        {
            lock (syncRoot)
            {
                eventReceived += value;
            }
        }
        remove
        {
            lock (syncRoot)
            {
                eventReceived -= value;
            }
        }
    }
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
    public abstract void HandleEvent(INetworkEventListener listener);
    private EventQueue IncomingEvents
    {
        get;
    }
    private EventQueue OutgoingEvents
    {
        get;
    }
    private ValueCache<System.Func<float>> RateSources
    {
        get;
    }
    /// <summary>
    /// Pumped by the host each frame: applies the send rate, hands queued incoming events to the
    /// listeners and, when sending is allowed, sends the queued outgoing ones.
    /// </summary>
    public void Update()
    {
        if (!IsRunning)
        {
            return;
        }
        // Re-applied every frame so a rate source whose value changes takes effect without further
        // calls.
        UpdateRates();
        // Pause is checked before each event, so a handler that opens a scope stops delivery of
        // the rest; the rest stay queued.
        while (!IsPaused && IncomingEvents.TryDequeue(out ExitGames.Client.Photon.EventData data))
        {
            INetworkEventListener.Handler handler;
            // The delegate is copied under the lock and invoked outside it, so handlers can
            // subscribe or unsubscribe without waiting on this lock.
            lock (syncRoot)
            {
                handler = eventReceived;
            }
            handler?.Invoke(data);
        }
        // CanSend is checked before dequeuing, so nothing leaves the queue while sending is not
        // allowed.
        while (CanSend() && OutgoingEvents.TryDequeue(out ExitGames.Client.Photon.EventData data))
        {
            RaiseEvent(data.Code, data.CustomData as ExitGames.Client.Photon.Hashtable, null, ExitGames.Client.Photon.SendOptions.SendReliable);
        }
    }
    public event System.Action<bool> ConnectionChanged;
    public event System.Action Ready;
    /// <summary>
    /// The connection went up (true) or down (false).
    /// </summary>
    public void OnStateChanged(object source, bool state)
    {
        // The rate reaches the transport before ConnectionChanged and Ready handlers run; Ready
        // follows ConnectionChanged and only when the connection comes up.
        if (state)
        {
            UpdateRates();
        }
        ConnectionChanged?.Invoke(state);
        if (state)
        {
            Ready?.Invoke();
        }
    }
    /// <summary>
    /// The connection received an event; it waits in the incoming queue for Update.
    /// </summary>
    public void OnDataReceived(object source)
    {
        // Any source that is not EventData is ignored.
        if (source is ExitGames.Client.Photon.EventData data)
        {
            IncomingEvents.Enqueue(data);
        }
    }
    public void OnDataSent(object source)
    {
        System.Threading.Interlocked.Increment(ref sentCount);
    }
    public System.IDisposable BeginScope()
    {
        // Nested scopes each count; sending and delivery resume only after every scope is
        // disposed.
        return new PauseScope(this);
    }
    public virtual bool TryGetStatus(bool verbose, out string status)
    {
        // The result reflects only whether the client is running and online. Queue text is
        // appended only in verbose mode and when a queue is non-empty, e.g. "online (paused);
        // incoming 2, outgoing 0, sent 5".
        bool online = TryGetConnectionStatus(out status);
        if (verbose && TryGetQueueStatus(out string queues))
        {
            status += "; " + queues;
        }
        return online;
    }
    private bool TryGetConnectionStatus(out string status)
    {
        // Precedence is stopped, then reconnecting, then connecting, then online or offline.
        status = !IsRunning ? "stopped" : IsReconnecting ? "reconnecting" : IsConnecting ? "connecting" : IsOnline ? "online" : "offline";
        if (IsPaused)
        {
            status += " (paused)";
        }
        return IsRunning && IsOnline;
    }
    private bool TryGetQueueStatus(out string status)
    {
        status = "incoming " + IncomingEvents.Count + ", outgoing " + OutgoingEvents.Count + ", sent " + sentCount;
        // True when either queue holds an event; the sent count has no effect.
        return IncomingEvents.Count + OutgoingEvents.Count > 0;
    }
    public bool CanSend()
    {
        return !IsSuspended && IsOnline;
    }
    public void AppendDebugInfo(System.Text.StringBuilder builder)
    {
        // Both results are ignored, so the text is appended in every state, e.g. "Network: online;
        // incoming 0, outgoing 0, sent 3; send rate 20, timeout 10 s".
        TryGetConnectionStatus(out string connection);
        TryGetQueueStatus(out string queues);
        builder.Append("Network: ").Append(connection).Append("; ").Append(queues)
            .Append("; send rate ").Append(GetSendRateValue()).Append(", timeout ").Append(GetTimeoutValue()).AppendLine(" s");
    }
    private bool IsSuspended
    {
        get => !IsRunning || IsPaused;
    }
    protected bool IsPaused
    {
        get => System.Threading.Volatile.Read(ref pauseCount) > 0;
    }
    protected bool IsRunning
    {
        get => isRunning;
    }
    private void UpdateRates()
    {
        // Pushes the effective rate to the subclass through the abstract SendRate2 setter.
        ApplySendRate(GetSendRateValue());
    }
    /// <summary>
    /// Registers a source under an owner and priority and applies the resulting rate right away.
    /// </summary>
    private void AddRateSource(System.Func<float> source, object owner, int priority)
    {
        RateSources.Add(source, owner, priority);
        UpdateRates();
    }
    /// <summary>
    /// Sends an event now when sending is allowed; else it waits in the outgoing queue for Update.
    /// </summary>
    public void HandleMessage(object message)
    {
        if (!(message is ExitGames.Client.Photon.EventData data))
        {
            return;
        }
        // RaiseEvent is tried only when sending is allowed; when not allowed, or when it returns
        // false, the event waits in the queue. Events go reliable with no options.
        if (!CanSend() || !RaiseEvent(data.Code, data.CustomData as ExitGames.Client.Photon.Hashtable, null, ExitGames.Client.Photon.SendOptions.SendReliable))
        {
            OutgoingEvents.Enqueue(data);
        }
    }
    public void Start()
    {
        lock (stateLock)
        {
            // A second Start is a no-op, so sessionId counts only stopped-to-running transitions:
            // Start, Start, Stop, Start gives 2.
            if (isRunning)
            {
                return;
            }
            isRunning = true;
            sessionId++;
        }
        UpdateRates();
        TryConnect();
    }
    public void Stop()
    {
        lock (stateLock)
        {
            if (!isRunning)
            {
                return;
            }
            isRunning = false;
        }
        // Events still queued are dropped, not sent; rate sources are cleared and the SendRate
        // setting is re-applied.
        Disconnect();
        IncomingEvents.Clear();
        OutgoingEvents.Clear();
        ResetRates();
    }
    private void ApplySendRate(float rate)
    {
        SendRate2 = rate;
    }
    private float GetTimeoutValue() { return timeoutSeconds; }
    /// <summary>
    /// The rate of the highest-priority source; the SendRate setting when there is none.
    /// </summary>
    private float GetSendRateValue()
    {
        // The source is invoked on each call, so it may return a different value every frame.
        return RateSources.TryGetValue(out System.Func<float> source) ? source() : sendRate;
    }
    private void ResetRates()
    {
        RateSources.Clear();
        UpdateRates();
    }
    public event System.Action Refreshed;
    public void Refresh()
    {
        Refreshed?.Invoke();
    }
    private class PauseScope : System.IDisposable
    {
        private readonly NetworkClientBase owner;
        private bool isDisposed;
        public PauseScope(NetworkClientBase owner)
        {
            this.owner = owner;
            System.Threading.Interlocked.Increment(ref owner.pauseCount);
        }
        public void Dispose()
        {
            // The flag makes repeated Dispose calls decrement only once, keeping pauseCount
            // balanced.
            if (!isDisposed)
            {
                isDisposed = true;
                Release();
            }
        }
        private void Release()
        {
            System.Threading.Interlocked.Decrement(ref owner.pauseCount);
        }
    }
}
