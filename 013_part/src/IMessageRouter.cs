/*
 * Declares a disposable event listener that also maps an OperationRequest to an OperationResult.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x2000058")]
public interface IMessageRouter : IEventListener, IDisposable
{
	[Token(Token = "0x600018C")]
	OperationResult Route(OperationRequest request);
}
