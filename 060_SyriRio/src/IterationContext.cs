/// <summary>
/// What a query run hands to its handlers.
/// </summary>
public sealed class IterationContext
{
}
