/// <summary>
/// The object model's component loading service (nothing loaded here).
/// </summary>
public sealed class ComponentLoader
{
}
