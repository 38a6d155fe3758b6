/*
 * Declares the untyped promise contract that the typed and cancelable interfaces extend. It has
 * flags for the pending, fulfilled and rejected states, callbacks for success, string errors and
 * completion, and Then, Select and Recover for deriving further promises. It also extends
 * IEnumerator, so a promise can be stepped as an enumerator.
 */
using Il2CppDummyDll;
using System;
using System.Collections;
using System.Runtime.InteropServices;
[Token(Token = "0x2000023")]
public interface IPromise2 : IEnumerator {
	[Token(Token = "0x1700000B")]
	bool IsPending {
		[Token(Token = "0x600009A")]
		get;
	}
	[Token(Token = "0x1700000C")]
	bool IsFulfilled {
		[Token(Token = "0x600009B")]
		get;
	}
	[Token(Token = "0x1700000D")]
	bool IsRejected {
		[Token(Token = "0x600009C")]
		get;
	}
	[Token(Token = "0x600009D")]
	IPromise2 Done(Action onResolved);
	[Token(Token = "0x600009E")]
	IPromise2 Catch(Action<string> onRejected);
	[Token(Token = "0x600009F")]
	IPromise2 Finally(Action onComplete);
	[Token(Token = "0x60000A0")]
	IPromise<TNew> Then<TNew>(
		Func<IPromise<TNew>> onResolved,
		[Optional] Func<string, IPromise<TNew>> onRejected
	);
	[Token(Token = "0x60000A1")]
	IPromise2 Then(
		Func<IPromise2> onResolved,
		[Optional] Func<string, IPromise2> onRejected
	);
	[Token(Token = "0x60000A2")]
	IPromise<TNew> Select<TNew>(Func<TNew> onResolved);
	[Token(Token = "0x60000A3")]
	IPromise2 Recover(Func<string, string> onResolved);
}
