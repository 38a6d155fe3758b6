/// <summary>
/// Where a surface is placed, as a surface and the read options give it.
/// </summary>
public struct Orientation
{
}
