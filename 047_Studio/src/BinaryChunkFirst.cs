/// <summary>
/// Wraps a byte array as the first chunk; the constructor stores the reference without copying it.
/// </summary>
public struct BinaryChunkFirst
{
    public byte[] Payload;
    public BinaryChunkFirst(byte[] payload)
    {
        Payload = payload;
    }
}
