/*
 * Contract for a log buffer that takes lines at a settable indent, can be flushed, and returns its
 * contents as a string or as bytes.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000042")]
public interface ILogBuffer {
	[Token(Token = "0x60001A4")]
	void WriteLine(string message);

	[Token(Token = "0x60001A5")]
	void SetIndent(int indent);

	[Token(Token = "0x60001A6")]
	void Flush();

	[Token(Token = "0x60001A7")]
	string ReadText();

	[Token(Token = "0x60001A8")]
	byte[] ToBytes();
}
