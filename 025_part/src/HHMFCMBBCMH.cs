using System;

/// <summary>
/// The text of each kick mode (its name), both ways.
/// </summary>
internal static class HHMFCMBBCMH
{
    public static readonly BidirectionalMap<string, KickMode> NMJMANPMADI = new BidirectionalMap<string, KickMode>();

    static HHMFCMBBCMH()
    {
        foreach (KickMode kickMode in Enum.GetValues<KickMode>())
        {
            NMJMANPMADI.Add(kickMode.ToString(), kickMode);
        }
    }
}
