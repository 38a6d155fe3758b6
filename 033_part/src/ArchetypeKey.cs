/// <summary>
/// Names an archetype of the object model; item collections resolve it to a Priority.
/// </summary>
public struct ArchetypeKey
{
}
