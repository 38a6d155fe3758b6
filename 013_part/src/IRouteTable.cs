/*
 * Declares an internal, disposable sink that routes an OperationRequest to a result synchronously,
 * or routes a string route asynchronously.
 */
using System;
using System.Threading.Tasks;
using Google.Protobuf;
using Il2CppDummyDll;

[Token(Token = "0x2000049")]
internal interface IRouteTable : IMessageSink, IDisposable
{
	[Token(Token = "0x600014D")]
	OperationResult Route(OperationRequest request);

	[Token(Token = "0x600014E")]
	Task RouteAsync(string route);
}
