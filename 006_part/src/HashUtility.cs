/*
 * Turns two byte arrays into one string through ByteStringConverter.JoinBytesAsString; all three
 * methods make the same call, and ComputeDigest passes key before data.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
public class HashUtility
{
	public static string Combine(byte[] first, byte[] second)
	{
		return ByteStringConverter.JoinBytesAsString(first, second);
	}

	public static string CombineHashes(byte[] first, byte[] second)
	{
		return ByteStringConverter.JoinBytesAsString(first, second);
	}

	public static string ComputeDigest(byte[] data, byte[] key)
	{
		return ByteStringConverter.JoinBytesAsString(key, data);
	}
}
