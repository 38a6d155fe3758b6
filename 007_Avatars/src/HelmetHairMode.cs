/// <summary>
/// Four modes for hair under a helmet, numbered 0 to 3.
/// </summary>
public enum HelmetHairMode : int
{
    DoNotHideHair = 0,
    UseHelmetHair = 1,
    AlwaysHideHair = 2,
    HideHairToggleable = 3
}
