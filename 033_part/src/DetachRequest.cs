/// <summary>
/// A request to detach objects from a transform; a state holder keeps the last one.
/// </summary>
public struct DetachRequest
{
}
