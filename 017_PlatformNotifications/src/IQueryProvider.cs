/*
 * Contract supplying an optional DeliveryStatus priority and an asynchronous filter that maps a
 * string to a promised bool.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x2000003")]
public interface IQueryProvider
{
	[Token(Token = "0x17000001")]
	DeliveryStatus? Priority { [Token(Token = "0x6000001")] get; }

	[Token(Token = "0x17000002")]
	Func<string, IPromise<bool>> Filter { [Token(Token = "0x6000002")] get; }
}
