/// <summary>
/// Derives from ComponentBase, so counters plug in like other components.
/// </summary>
public abstract class CounterBase : ComponentBase
{
    public int Count { get; }
}
