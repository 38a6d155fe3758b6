/// <summary>
/// The bounds record the object lookup fills for a handle.
/// </summary>
public struct BoundsComponent
{
}
