/*
 * Turns a data array and a key into one string by passing both to
 * ByteStringConverter.JoinBytesAsString, and returns whatever that call produces.
 */
using System.Security.Cryptography;
using Il2CppDummyDll;

[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
public class BinaryHashing
{
	public static string HashBytesToString(byte[] data, byte[] key)
	{
		// The key is passed first, in the reverse of this method's parameter order.
		return ByteStringConverter.JoinBytesAsString(key, data);
	}
}
