/*
 * Combines untyped promises into one that resolves after every input resolves, or rejects with the
 * first error that arrives while it is still pending. Both handlers change shared state under a
 * lock on this instance.
 */
using Il2CppDummyDll;
using System.Collections.Generic;
[Token(Token = "0x2000012")]
public class PromiseAggregator : Promise {
	/// <summary>
	/// How many of the combined promises have yet to resolve.
	/// </summary>
	private int remaining;
	[Token(Token = "0x6000020")]
	[Address(RVA = "0x18F2AC0", Offset = "0x18F18C0", VA = "0x1818F2AC0")]
	public PromiseAggregator(params IPromise2[] promises) : this((IReadOnlyList<IPromise2>)promises) {
	}
	[Token(Token = "0x6000021")]
	[Address(RVA = "0x18F26C0", Offset = "0x18F14C0", VA = "0x1818F26C0")]
	public PromiseAggregator(IReadOnlyList<IPromise2> promises) {
		remaining = promises.Count;
		// With no inputs no handler ever runs, so it resolves at once.
		if (remaining == 0) {
			Resolve();
		}
		foreach (IPromise2 promise in promises) {
			promise.Done(OnPromiseResolved).Catch(OnPromiseRejected);
		}
	}
	[Token(Token = "0x6000022")]
	[Address(RVA = "0x18F25D0", Offset = "0x18F13D0", VA = "0x1818F25D0")]
	private void OnPromiseRejected(string error) {
		lock (this) {
			if (IsPending) {
				Reject(error);
			}
		}
	}
	[Token(Token = "0x6000023")]
	[Address(RVA = "0x18F2630", Offset = "0x18F1430", VA = "0x1818F2630")]
	private void OnPromiseResolved() {
		lock (this) {
			// With three inputs the count falls 3, 2, 1, 0, and only the last success resolves.
			// IsPending skips resolving after an earlier rejection.
			if (--remaining == 0 && IsPending) {
				Resolve();
			}
		}
	}
}
