/// <summary>
/// Base of the object model's keyed stores.
/// </summary>
public abstract class IslandBufferHandle
{
}
