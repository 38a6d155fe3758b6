/// <summary>
/// Hands the chunks of a query run to their handlers.
/// </summary>
public sealed class ChunkDispatcher2
{
}
