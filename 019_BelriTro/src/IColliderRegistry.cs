/// <summary>
/// A registry service of the object model; no members of its own.
/// </summary>
public interface IColliderRegistry
{
}
