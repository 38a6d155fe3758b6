/*
 * Declares how a client connects, authenticates and disconnects, exposing a connection that may be
 * null and a StateChanged event that carries two connection arguments.
 */
using System;
using JetBrains.Annotations;

public interface IServerConnector {
    event Action<IRealtimeConnection, IRealtimeConnection> StateChanged;
    bool IsConnecting { get; }
    [CanBeNull] IRealtimeConnection Connection { get; }
    bool IsReconnecting { get; }
    void HandleEvent(INetworkEventListener listener);
    bool AutoJoin { get; set; }
    bool IsAuthenticated { get; }
    bool IsOnline { get; }
    /// <summary>
    /// Mode has no getter, so callers cannot read back the mode they set.
    /// </summary>
    ClientMode Mode { set; }
    bool HasPendingOps { get; }
    bool TryConnect();
    bool Authenticate(string userId, AuthValues authValues);
    void Disconnect();
    bool ConnectUsing(Photon.Realtime.AppSettings settings);
}
