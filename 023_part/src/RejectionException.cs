/*
 * Exception that carries a promise's rejection error string. It is used to fault tasks built from
 * rejected promises.
 */
using Il2CppDummyDll;
using System;
[Token(Token = "0x2000002")]
public class RejectionException : Exception {
	[Token(Token = "0x4000001")]
	[FieldOffset(Offset = "0x88")]
	public readonly string ErrorText;

	public RejectionException(string errorText) : base(errorText) {
		ErrorText = errorText;
	}
}
