/// <summary>
/// One entry of a keyed lookup of the registry.
/// </summary>
public struct ObjectEntry
{
}
