/// <summary>
/// Serializes the components of validated types.
/// </summary>
internal sealed class ComponentSerializer
{
}
