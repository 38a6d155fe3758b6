/*
 * Declares an internal, disposable worker that runs asynchronously and is paused or released
 * through synchronous calls.
 */
using System;
using System.Threading.Tasks;
using Il2CppDummyDll;

[Token(Token = "0x20000A3")]
internal interface ISessionWorker : IMessageSink, IDisposable
{
	[Token(Token = "0x6000324")]
	Task RunAsync();

	[Token(Token = "0x6000325")]
	void Pause();

	[Token(Token = "0x6000326")]
	void Release();
}
