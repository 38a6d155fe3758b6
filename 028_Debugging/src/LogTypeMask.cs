/*
 * Bit mask of log message kinds in which each kind owns one bit, so any mix fits in one value; for
 * example, Error | Warning = 5.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x2000037")]
[Flags]
public enum LogTypeMask {
	[Token(Token = "0x40000D3")]
	None = 0,
	[Token(Token = "0x40000D4")]
	Error = 1,
	[Token(Token = "0x40000D5")]
	Assert = 2,
	[Token(Token = "0x40000D6")]
	Warning = 4,
	[Token(Token = "0x40000D7")]
	Log = 8,
	[Token(Token = "0x40000D8")]
	Exception = 16
}
