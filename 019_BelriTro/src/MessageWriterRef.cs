/// <summary>
/// The writer a codec reads into.
/// </summary>
public struct MessageWriterRef
{
}
