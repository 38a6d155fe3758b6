/*
 * Declares an internal, disposable sink that resolves a snapshot into an OperationResult
 * asynchronously. It also closes asynchronously under a cancellation token.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Il2CppDummyDll;

[Token(Token = "0x200001D")]
internal interface IRouteResolver : IMessageSink, IDisposable
{
	[Token(Token = "0x600007B")]
	Task<OperationResult> ResolveAsync(ISnapshot snapshot);

	[Token(Token = "0x600007C")]
	Task CloseAsync(CancellationToken cancellationToken);
}
