/*
 * Declares an internal, disposable message sink that exposes completion through IsCompleted and a
 * Pending task. It accepts more tasks to chain, each with a label.
 */
using System;
using System.Threading.Tasks;
using Il2CppDummyDll;

[Token(Token = "0x20000B3")]
internal interface IPendingOperation : IMessageSink, IDisposable
{
	[Token(Token = "0x1700008F")]
	bool IsCompleted
	{
		[Token(Token = "0x6000398")]
		get;
	}

	[Token(Token = "0x17000090")]
	Task Pending
	{
		[Token(Token = "0x6000399")]
		get;
	}

	[Token(Token = "0x600039A")]
	void Chain(Task task, string label);
}
