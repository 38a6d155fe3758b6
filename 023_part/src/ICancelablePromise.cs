/*
 * Declares a promise that can also be cancelled. It reports whether it was cancelled and whether
 * cancelling is allowed, and it takes a cancellation callback.
 */
using Il2CppDummyDll;
using System;
using System.Collections;
[Token(Token = "0x200002E")]
public interface ICancelablePromise : IPromise2, IEnumerator {
	[Token(Token = "0x1700000E")]
	bool IsCanceled {
		[Token(Token = "0x60000CE")]
		get;
	}
	[Token(Token = "0x1700000F")]
	bool CanCancel {
		[Token(Token = "0x60000CF")]
		get;
	}
	[Token(Token = "0x60000D0")]
	void Cancel();
	[Token(Token = "0x60000D1")]
	ICancelablePromise OnCanceled(Action onCanceled);
}
