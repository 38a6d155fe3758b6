/*
 * Declares a promise that carries a value of type T. It has callbacks for the value, for errors
 * given as strings and for completion, plus Then, Select and Recover for deriving new promises.
 * Each returns a promise, so calls can be chained.
 */
using Il2CppDummyDll;
using System;
using System.Collections;
using System.Runtime.InteropServices;
[Token(Token = "0x2000024")]
public interface IPromise<out T> : IPromise2, IEnumerator {
	[Token(Token = "0x60000A4")]
	IPromise<T> Done(Action<T> onResolved);
	[Token(Token = "0x60000A5")]
	IPromise<T> Done(Action onResolved);
	[Token(Token = "0x60000A6")]
	IPromise<T> Catch(Action<string> onRejected);
	[Token(Token = "0x60000A7")]
	IPromise<T> Finally(Action onComplete);
	[Token(Token = "0x60000A8")]
	IPromise<TNew> Then<TNew>(
		Func<T, IPromise<TNew>> onResolved,
		[Optional] Func<string, IPromise<TNew>> onRejected
	);
	[Token(Token = "0x60000A9")]
	IPromise2 Then(
		Func<T, IPromise2> onResolved,
		[Optional] Func<string, IPromise2> onRejected
	);
	[Token(Token = "0x60000AA")]
	IPromise<TNew> Select<TNew>(Func<T, TNew> onResolved);
	[Token(Token = "0x60000AB")]
	IPromise<T> Recover(Func<string, string> onResolved);
}
