/// <summary>
/// The key a component of an object is stored under in an item collection.
/// </summary>
public struct Priority
{
}
