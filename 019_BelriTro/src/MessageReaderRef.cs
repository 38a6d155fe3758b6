/// <summary>
/// The reader a codec writes from.
/// </summary>
public struct MessageReaderRef
{
}
