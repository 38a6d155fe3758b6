/// <summary>
/// The key of an entity's phase.
/// </summary>
public struct EntityKey
{
}
