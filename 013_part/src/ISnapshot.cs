/*
 * Declares an equatable snapshot that carries a FileLayoutKind and a timestamp and has a Validate
 * call. It also offers a Try-style lookup of a SearchResult by owner and target ids.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x20000DD")]
public interface ISnapshot : IEquatable<ISnapshot>
{
	[Token(Token = "0x17000097")]
	FileLayoutKind Meta
	{
		[Token(Token = "0x600043B")]
		get;
	}

	[Token(Token = "0x17000098")]
	DateTime Timestamp
	{
		[Token(Token = "0x600043C")]
		get;
	}

	[Token(Token = "0x600043D")]
	void Validate();

	[Token(Token = "0x600043E")]
	bool TryResolveRef(long ownerId, long targetId, out SearchResult result);
}
