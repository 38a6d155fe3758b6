/// <summary>
/// Joins two byte arrays into one string by handing both to ByteStringConverter.JoinBytesAsString.
/// </summary>
public class KeyPairFormatter
{
    public static string FormatKeyPair(byte[] first, byte[] second) =>
        ByteStringConverter.JoinBytesAsString(first, second);
}
