/*
 * Combines connecting, connection callbacks, event exchange, player access and refresh
 * notification into one session contract, adding start, stop and region selection.
 */
using System;

public interface INetworkSession : IServerConnector, IConnectionListener, IEventSender, IPlayerProvider, IUpdateNotifier
{
    event Action Ready;
    int PlayerCount { get; }
    int MaxPlayers { get; }
    void Start();
    void Stop();
    /// <summary>
    /// Send rate and timeout can only be set, not read back.
    /// </summary>
    float SendRate { set; }
    float TimeoutSeconds { set; }
    IRoomState ServerInfo { get; }
    void SelectRegion(string region);
}
