/// <summary>
/// Modes for how UV coordinates are produced: world-projected, tiled, random or zero.
/// </summary>
public enum UvProjectionMode
{
    WorldProjected,
    WorldProjected_Tiled,
    Random,
    Zero
}
