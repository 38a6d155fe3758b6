/*
 * Describes one realtime connection: its local player, current room, connection, lobby and ready
 * flags, status and last error, plus message and player-change events and subscribing of listener
 * objects.
 */
using System;
using ExitGames.Client.Photon;
using JetBrains.Annotations;
using Photon.Realtime;

public interface IRealtimeConnection : IDisposable {
    Player LocalPlayer {get; }
    event INetworkEventListener.Handler MessageReceived;
    event Action<Player, Player> PlayerChanged;
    [CanBeNull] Room CurrentRoom {get; }
    bool IsConnected {get; }
    bool IsInLobby {get; }
    bool IsReady {get; }
    void Subscribe(object listener);
    void Unsubscribe(object listener);
    [CanBeNull] Exception LastError {get; }
    StatusCode Status {get; }
}
