/// <summary>
/// Wraps a byte array as the second chunk; the constructor stores the reference without copying it.
/// </summary>
public struct BinaryChunkSecond
{
    public byte[] Payload;
    public BinaryChunkSecond(byte[] payload)
    {
        Payload = payload;
    }
}
