/*
 * Holds one static method that takes a data array and a key array.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
public class HashUtility
{
	public static string ComputeDigest(byte[] data, byte[] key)
	{
		return null;
	}
}
