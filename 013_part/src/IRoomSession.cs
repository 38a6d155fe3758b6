/*
 * Declares an internal, disposable message sink that exposes a ResponseEnvelopes scope and has
 * Open and Close calls.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x2000009")]
internal interface IRoomScope : IMessageSink, IDisposable
{
	[Token(Token = "0x17000001")]
	ResponseEnvelopes Scope
	{
		[Token(Token = "0x6000023")]
		get;
	}

	[Token(Token = "0x6000024")]
	void Open();

	[Token(Token = "0x6000025")]
	void Close();
}
