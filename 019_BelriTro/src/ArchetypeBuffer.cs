/// <summary>
/// Base of the object model's entity-key lookups.
/// </summary>
public abstract class ArchetypeBuffer
{
}
