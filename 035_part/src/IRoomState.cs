/// <summary>
/// Reports whether the room is open and visible, lists player snapshots and requests a join with a
/// callback.
/// </summary>
public interface IRoomState {
    bool IsOpen {
        get;
    }
    bool IsVisible {
        get;
    }
    System.Collections.Generic.IReadOnlyList<PlayerSnapshot> Players {
        get;
    }
    bool RequestJoin(System.Action onJoined, string roomName);
}
