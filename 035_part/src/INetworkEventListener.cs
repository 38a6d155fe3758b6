using ExitGames.Client.Photon;

/// <summary>
/// Receives the events of a network session.
/// </summary>
public interface INetworkEventListener
{
    delegate void Handler(EventData data);

    void OnEvent(EventData data);
}
