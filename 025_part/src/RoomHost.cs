using System.Collections.Generic;
using static Logger;
using RecNet;
using RecNet.Permissions;
using BelriTro.Utilities;

internal partial class RoomHost : IRoomProvider
{
    public static RoomHost Instance;

    internal readonly SlotOptions Options;

    internal readonly IReadOnlyList<SlotOptions> Slots;

    /// <summary>
    /// The local player's own entry with the room manager: with no room provider, the local player
    /// hosts the room.
    /// </summary>
    public IPlayer CurrentRoom
    {
        get
        {
            return RoomManager.Instance.FindPlayer(RoomManager.Instance.LocalRecord);
        }
    }

    private RoomHost(List<SlotOptions> slots)
    {
        Slots = slots;
        Options = slots[0];
    }

    /// <summary>
    /// Returns null when an instance already exists, so a repeated call cannot replace it.
    /// </summary>
    private static RoomHost CreateInstance()
    {
        if (Instance == null)
        {
            return new RoomHost(new List<SlotOptions>
            {
                PermissionCache.Instance
            });
        }
        return null;
    }

    /// <summary>
    /// Runs once per type, before the first use of Instance.
    /// </summary>
    static RoomHost()
    {
        Instance = CreateInstance();
    }
}
