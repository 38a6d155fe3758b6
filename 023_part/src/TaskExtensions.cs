/*
 * Bridges promises and tasks in both directions. Each ToTask variant feeds a TaskCompletionSource
 * from the promise's Done and Catch callbacks and wraps rejection errors in RejectionException,
 * and the cancellation variants also hook a token through OnCancel. GetAwaiter lets a promise be
 * awaited through its task. ToPromise settles a new promise from a task continuation.
 */
using Il2CppDummyDll;
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
[Token(Token = "0x2000025")]
public static class TaskExtensions {
	[Token(Token = "0x60000AC")]
	[Address(RVA = "0x18F4690", Offset = "0x18F3490", VA = "0x1818F4690")]
	public static Task ToTask(this IPromise2 promise) {
		var source = new TaskCompletionSource<bool>();
		promise.Done(() => source.TrySetResult(true)).Catch(error => source.TrySetException(new RejectionException(error)));
		return source.Task;
	}
	[Token(Token = "0x60000AD")]
	[Address(RVA = "0x18F43C0", Offset = "0x18F31C0", VA = "0x1818F43C0")]
	public static Task<bool> ToTaskWithCancellation(
		this IPromise2 promise,
		CancellationToken cancellationToken,
		CancellationBehavior cancellationBehavior = CancellationBehavior.CancelWithDefaultToken
	) {
		var source = new TaskCompletionSource<bool>();
		// Done, Catch and the token callback may all target this source. The Try methods let the
		// first outcome win, and later attempts return false instead of throwing.
		promise.Done(() => source.TrySetResult(true)).Catch(error => source.TrySetException(new RejectionException(error)));
		// Passing false means CompleteTaskWithResultFalse ends the task with false, which callers
		// can tell apart from the true set on success.
		OnCancel(source, false, cancellationToken, cancellationBehavior);
		return source.Task;
	}
	/// <summary>
	/// Ends the task as the behaviour says when the token is cancelled first.
	/// </summary>
	private static void OnCancel<TResult>(TaskCompletionSource<TResult> source, TResult cancelledResult, CancellationToken cancellationToken, CancellationBehavior cancellationBehavior) {
		// Register runs the callback at once if the token is already cancelled, so such a token
		// can end the task before the promise settles.
		cancellationToken.Register(() => {
			switch (cancellationBehavior) {
				case CancellationBehavior.CompleteTaskWithResultFalse:
					source.TrySetResult(cancelledResult);
					break;
				case CancellationBehavior.ThrowException:
					// The exception is set as a fault, so the task ends Faulted rather than
					// Canceled, and awaiting it throws this exception.
					source.TrySetException(new OperationCanceledException(cancellationToken));
					break;
				default:
					// Covers CancelWithDefaultToken and any undefined byte value, ending the task
					// as Canceled.
					source.TrySetCanceled();
					break;
			}
		});
	}
	[Token(Token = "0x60000AE")]
	public static Task<TResult> ToTask<TResult>(this IPromise<TResult> promise) {
		var source = new TaskCompletionSource<TResult>();
		promise.Done(value => source.TrySetResult(value)).Catch(error => source.TrySetException(new RejectionException(error)));
		return source.Task;
	}
	[Token(Token = "0x60000AF")]
	public static Task<TResult> ToTaskWithCancellation<TResult>(
		this IPromise<TResult> promise,
		CancellationToken cancellationToken,
		CancellationBehavior cancellationBehavior = CancellationBehavior.CancelWithDefaultToken
	) {
		var source = new TaskCompletionSource<TResult>();
		promise.Done(value => source.TrySetResult(value)).Catch(error => source.TrySetException(new RejectionException(error)));
		// CompleteTaskWithResultFalse yields default(TResult) here, for example 0 for int or null
		// for a reference type.
		OnCancel(source, default(TResult), cancellationToken, cancellationBehavior);
		return source.Task;
	}
	[Token(Token = "0x60000B0")]
	[Address(RVA = "0x18F4A20", Offset = "0x18F3820", VA = "0x1818F4A20")]
	public static TaskAwaiter GetAwaiter(this IPromise2 promise) {
		// Awaiting a rejected promise throws its RejectionException.
		return promise.ToTask().GetAwaiter();
	}
	[Token(Token = "0x60000B1")]
	public static TaskAwaiter<TResult> GetAwaiter<TResult>(this IPromise<TResult> promise) {
		return promise.ToTask().GetAwaiter();
	}
	[Token(Token = "0x60000B2")]
	[Address(RVA = "0x18F4A50", Offset = "0x18F3850", VA = "0x1818F4A50")]
	public static IPromise2 ToPromise(this Task task) {
		var promise = new Promise();
		task.ContinueWith(done => {
			// IsCompletedSuccessfully is false for both faulted and canceled tasks, and
			// GetErrorMessage tells them apart.
			if (done.IsCompletedSuccessfully) {
				promise.Resolve();
			} else {
				promise.Reject(GetErrorMessage(done));
			}
		}, TaskContinuationOptions.ExecuteSynchronously);
		return promise;
	}
	[Token(Token = "0x60000B3")]
	public static IPromise<TResult> ToPromise<TResult>(this Task<TResult> task) {
		var promise = new GenericPromise<TResult>();
		task.ContinueWith(done => {
			if (done.IsCompletedSuccessfully) {
				promise.Resolve(done.Result);
			} else {
				promise.Reject(GetErrorMessage(done));
			}
		}, TaskContinuationOptions.ExecuteSynchronously);
		return promise;
	}
	[Token(Token = "0x60000B4")]
	[Address(RVA = "0x18F48A0", Offset = "0x18F36A0", VA = "0x1818F48A0")]
	private static string GetErrorMessage(Task task) {
		// A canceled task has no Exception, so it gets a fixed text. A faulted task has its
		// AggregateException turned into a message by TaskFailureException.
		return task.IsCanceled ? "The task was canceled." : new TaskFailureException(task.Exception).Message;
	}
	[Token(Token = "0x2000026")]
	public enum CancellationBehavior : byte {
		[Token(Token = "0x4000067")]
		CancelWithDefaultToken = 0,
		[Token(Token = "0x4000068")]
		CompleteTaskWithResultFalse = 1,
		[Token(Token = "0x4000069")]
		ThrowException = 2
	}
}
