/// <summary>
/// Base of the game's plain (non-engine) components: counters, item collections, registries.
/// </summary>
public abstract class ComponentBase
{
}
