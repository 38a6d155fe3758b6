using System;
using System.IO;

/// <summary>
/// Rooms ship beside the program as Rooms/{index}.txt, the room's data file: the scene name on
/// its first line, the bundle name on its second.
/// </summary>
public static class RoomLookups
{
    public static string BuildTag { get; }
    public static int MaxPlayers { get; }

    /// <summary>
    /// Index selects the room; scene, bundle and data lookups share it.
    /// </summary>
    public static string GetSceneName(int index)
    {
        return File.ReadAllLines(GetDataPath(index))[0];
    }

    public static string GetBundleName(int index)
    {
        return File.ReadAllLines(GetDataPath(index))[1];
    }

    public static string GetDataPath(int index)
    {
        return Path.Combine(AppContext.BaseDirectory, "Rooms", index + ".txt");
    }
}
