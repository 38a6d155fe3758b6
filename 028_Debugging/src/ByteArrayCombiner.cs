/*
 * Produces a string from two byte arrays by passing both, in order, to
 * ByteStringConverter.JoinBytesAsString and returning its result unchanged.
 */
using System.Runtime.InteropServices;
using Il2CppDummyDll;

[Token(Token = "0x200004E")]
[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
public class ByteArrayCombiner {
	[Token(Token = "0x6000210")]
	[Address(RVA = "0x8AA350", Offset = "0x8A9150", VA = "0x1808AA350")]
	public static string HashCombine(byte[] first, byte[] second) {
		return ByteStringConverter.JoinBytesAsString(first, second);
	}
}
