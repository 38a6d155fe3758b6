/*
 * Declares an internal, disposable message sink that sends for a room over a connection
 * asynchronously. It reports its current state as a TaskStatus.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Il2CppDummyDll;

[Token(Token = "0x20000C1")]
internal interface IRequestSender2 : IMessageSink, IDisposable
{
	[Token(Token = "0x17000093")]
	TaskStatus State
	{
		[Token(Token = "0x60003C5")]
		get;
	}

	[Token(Token = "0x60003C6")]
	Task SendAsync(RoomInstance room, ConnectionInfo connection, CancellationToken cancellationToken);
}
