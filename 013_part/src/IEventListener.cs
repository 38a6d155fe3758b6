/*
 * Declares a disposable listener that gets an observer message when it is attached and again when
 * it is detached.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x200000D")]
public interface IEventListener : IDisposable
{
	[Token(Token = "0x6000032")]
	void OnAttached(Observation.ObserverMessage message);

	[Token(Token = "0x6000033")]
	void OnDetached(Observation.ObserverMessage message);
}
