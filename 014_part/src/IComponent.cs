/// <summary>
/// Anything JobScheduler can hold and run: matchers, stores, systems and processors.
/// </summary>
public interface IComponent
{
}
