/*
 * Combines a typed promise with cancellation. OnCanceled returns the typed interface, so chained
 * calls keep the result type.
 */
using Il2CppDummyDll;
using System;
using System.Collections;
[Token(Token = "0x200002F")]
public interface ICancelablePromise2<T> : IPromise<T>, IPromise2, IEnumerator, ICancelablePromise {
	[Token(Token = "0x60000D2")]
	ICancelablePromise2<T> OnCanceled(Action onCanceled);
}
