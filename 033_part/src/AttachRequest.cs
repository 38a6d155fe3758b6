/// <summary>
/// A request to attach objects to a transform.
/// </summary>
public struct AttachRequest
{
}
