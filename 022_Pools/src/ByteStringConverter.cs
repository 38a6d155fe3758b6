/*
 * Computes an HMAC-SHA256 of message under key and returns it as lowercase hex. Each byte becomes
 * two characters, 64 characters in all.
 */
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
public class ByteStringConverter
{
	public static string JoinBytesAsString(byte[] key, byte[] message)
	{
		HMAC hMAC = new HMACSHA256(key);
		StringBuilder stringBuilder = new StringBuilder();
		byte[] array = hMAC.ComputeHash(message);
		foreach (byte b in array)
		{
			stringBuilder.Append(b.ToString("x2"));
		}
		return stringBuilder.ToString();
	}
}
