/// <summary>
/// Base of the component stores the scheduler holds; a store has no step of its own to run.
/// </summary>
public abstract class ComponentStore : IComponent
{
}
