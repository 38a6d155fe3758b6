using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

/// <summary>
/// Connection used to measure ping to each server region, exposed through IRegionPinger.
/// </summary>
public class RegionPingHandler : RealtimeConnection<PingContext>, IRegionPinger, IConnectionHandler, IRoomSession, IDisposable
{
    public override bool CanNavigateTo(SessionInfo session) { return default(bool); }
    protected override void OnDisposing() { }
    /// <summary>
    /// Clears collected ping results so a new measurement starts fresh.
    /// </summary>
    private void ResetPingState() { }
    protected override void OnRoomEntered(SessionInfo session) { }
    protected override void OnConnecting(ServerAddress address) { }
    protected override void OnConnected(ServerAddress address) { }
    private void RunPingLoop() { }
    /// <summary>
    /// Guards against starting overlapping ping loops.
    /// </summary>
    private bool IsPinging
    {
        get { return default(bool); }
        set { }
    }
    /// <summary>
    /// Reports region pings, waiting at most the optional timeout.
    /// </summary>
    public Task<IReadOnlyDictionary<string, int>> GetRegionPingsAsync([Optional] TimeSpan? timeout) { return default(Task<IReadOnlyDictionary<string, int>>); }
}
