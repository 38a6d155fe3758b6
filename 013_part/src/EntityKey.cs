/// <summary>
/// The key of an entity of a room. Only named in signatures here.
/// </summary>
public struct EntityKey
{
}
