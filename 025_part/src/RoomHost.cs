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
    /// Always null, so callers that fall back to this provider find no room.
    /// </summary>
    public IPlayer CurrentRoom
    {
        get
        {
            return null;
        }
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
