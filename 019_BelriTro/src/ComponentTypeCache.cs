/// <summary>
/// Base of the object model's component event relays.
/// </summary>
public abstract class ComponentTypeCache
{
}
