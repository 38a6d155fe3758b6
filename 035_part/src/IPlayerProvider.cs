/// <summary>
/// Exposes the local player, session and actor numbers, ping time, a player event and lookup by
/// actor number, which may return null.
/// </summary>
public interface IPlayerProvider {
    event System.Action<Player2> PlayerEvent;
    Player2 LocalPlayer {
        get;
    }
    int SessionId {
        get;
    }
    int ActorNumber {
        get;
    }
    bool IsLocal {
        get;
    }
    int PingTime {
        get;
    }
    [JetBrains.Annotations.CanBeNull]
    Player2 GetPlayer(int actorNumber);
}
