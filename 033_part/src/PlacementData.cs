/// <summary>
/// The placement buffer an entity factory keeps for an entity.
/// </summary>
public struct PlacementData
{
}
