/// <summary>
/// One object to spawn from, as the room manager and the world loader take it.
/// </summary>
public struct ObjectSource
{
}
