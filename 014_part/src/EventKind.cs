/// <summary>
/// What happened to a component of an entity.
/// </summary>
public enum EventKind
{
	Added,
	Changed
}
