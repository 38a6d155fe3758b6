/// <summary>
/// The scheduler's index of entities; no member of it is used yet.
/// </summary>
internal struct EntityIndex
{
}
