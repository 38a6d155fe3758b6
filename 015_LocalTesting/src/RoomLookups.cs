public static class RoomLookups
{
    public static string BuildTag { get; }
    public static int MaxPlayers { get; }

    /// <summary>
    /// Index selects the room; scene, bundle and data lookups share it.
    /// </summary>
    public static string GetSceneName(int index)
    {
        return null;
    }

    public static string GetBundleName(int index)
    {
        return null;
    }

    public static string GetDataPath(int index)
    {
        return null;
    }
}
