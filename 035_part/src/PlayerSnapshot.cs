using Photon.Realtime;

/// <summary>
/// A player of a room as it was when the snapshot was taken.
/// </summary>
public class PlayerSnapshot
{
    public readonly int ActorNumber;

    public readonly string NickName;

    public readonly bool IsMasterClient;

    public PlayerSnapshot(Player player)
    {
        ActorNumber = player.ActorNumber;
        NickName = player.NickName;
        IsMasterClient = player.IsMasterClient;
    }
}
