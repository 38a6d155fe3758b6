/*
 * Builds a digest string by joining the key bytes, then the data bytes, through
 * ByteStringConverter.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
public class DigestHelper
{
    public static string ComputeDigest(byte[] data, byte[] key)
    {
        return ByteStringConverter.JoinBytesAsString(key, data);
    }
}
