/// <summary>
/// The object model's batch state service.
/// </summary>
public sealed class BatchState
{
}
