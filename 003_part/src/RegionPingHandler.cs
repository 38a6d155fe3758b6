/*
 * Measures ping per region over a realtime connection that never enters a room. Connecting clears
 * the collected pings and swaps in a fresh completion source. Once connected, a single ping run,
 * guarded by the pinging flag, asks the client's region handler to ping regions and copies each
 * enabled region's ping into the shared dictionary. It then completes the source it captured when
 * it started. GetRegionPingsAsync connects or starts a new run when needed, then waits for that
 * source or a timeout. The pings dictionary also serves as the lock for both the results and the
 * source swap.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Photon.Realtime;

public class RegionPingHandler : RealtimeConnection<PingContext>, IRegionPinger, IConnectionHandler, IRoomNavigation, IDisposable
{
    private readonly Dictionary<string, int> pings = new Dictionary<string, int>();
    /// <summary>
    /// Continuations run asynchronously, so code awaiting the result does not run inline inside the
    /// region handler's callback.
    /// </summary>
    private TaskCompletionSource<IReadOnlyDictionary<string, int>> pingSource = new TaskCompletionSource<IReadOnlyDictionary<string, int>>(TaskCreationOptions.RunContinuationsAsynchronously);
    private volatile bool isPinging;
    public RegionPingHandler(NetworkConnector config) : base(config) { }
    /// <summary>
    /// The ping connection measures regions and never enters a room.
    /// </summary>
    public override bool CanNavigateTo(SessionInfo session) { return false; }
    protected override void OnDisposing()
    {
        IsPinging = false;
        // TrySetCanceled ends any pending wait with cancellation, and does nothing if the run
        // already completed.
        pingSource.TrySetCanceled();
    }
    private void ResetPingState()
    {
        lock (pings)
        {
            pings.Clear();
            pingSource = new TaskCompletionSource<IReadOnlyDictionary<string, int>>(TaskCreationOptions.RunContinuationsAsynchronously);
        }
    }
    protected override void OnRoomEntered(SessionInfo session) { }
    protected override void OnConnecting(ServerAddress address) { ResetPingState(); }
    protected override void OnConnected(ServerAddress address) { RunPingLoop(); }
    private void RunPingLoop()
    {
        RegionHandler regions = Protocol.Client.RegionHandler;
        if (IsPinging || regions == null)
        {
            return;
        }
        IsPinging = true;
        // Captured so that a reset swapping pingSource during a run cannot receive this run's
        // result; the old run completes only its own source.
        TaskCompletionSource<IReadOnlyDictionary<string, int>> source = pingSource;
        regions.PingMinimumOfRegions(handler =>
        {
            Dictionary<string, int> result;
            lock (pings)
            {
                foreach (Region region in handler.EnabledRegions)
                {
                    pings[region.Code] = region.Ping;
                }
                result = new Dictionary<string, int>(pings);
            }
            IsPinging = false;
            source.TrySetResult(result);
        }, null);
    }
    private bool IsPinging
    {
        get { return isPinging; }
        set { isPinging = value; }
    }
    /// <summary>
    /// Reports region pings, waiting at most the optional timeout (the connector's timeout when
    /// left null); on a timeout, the pings measured so far.
    /// </summary>
    public async Task<IReadOnlyDictionary<string, int>> GetRegionPingsAsync([Optional] TimeSpan? timeout)
    {
        if (!Protocol.Client.IsConnected)
        {
            await ConnectAsync(default);
        }
        else if (!IsPinging)
        {
            ResetPingState();
            RunPingLoop();
        }
        // Read only after connecting or restarting, because OnConnecting or ResetPingState may
        // have replaced the source.
        Task<IReadOnlyDictionary<string, int>> pinged = pingSource.Task;
        // With a null timeout, the wait falls back to Config.Timeout.
        if (await Task.WhenAny(pinged, Task.Delay(timeout ?? Config.Timeout)) == pinged)
        {
            return await pinged;
        }
        // On timeout a copy is taken under the lock, so the ping callback cannot change the
        // dictionary while it is copied.
        lock (pings)
        {
            return new Dictionary<string, int>(pings);
        }
    }
}
