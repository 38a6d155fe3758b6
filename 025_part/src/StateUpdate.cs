/// <summary>
/// One change of a room's networked state. Nothing reads its members yet.
/// </summary>
public struct StateUpdate
{
}
