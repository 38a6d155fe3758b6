/*
 * Combine passes both arrays to ByteStringConverter.JoinBytesAsString and returns its string.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
public class ByteArrayHelper
{
	public static string Combine(byte[] first, byte[] second)
	{
		return ByteStringConverter.JoinBytesAsString(first, second);
	}
}
