/// <summary>
/// A reference to an object of the room, as the registry and value sources give it.
/// </summary>
public struct ObjectRef
{
}
