using System;

/// <summary>
/// The text of each kick mode (its name), both ways.
/// </summary>
internal static class KickModeNames
{
    public static readonly BidirectionalMap<string, KickMode> Map = new BidirectionalMap<string, KickMode>();

    static KickModeNames()
    {
        foreach (KickMode kickMode in Enum.GetValues<KickMode>())
        {
            Map.Add(kickMode.ToString(), kickMode);
        }
    }
}
