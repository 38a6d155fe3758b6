/// <summary>
/// The key of one payload block of a message.
/// </summary>
public struct MessageBlock
{
}
