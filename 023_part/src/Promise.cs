using System;
using System.Collections.Generic;

/// <summary>
/// Untyped promise: settles once, as resolved or as rejected with an error text, and calls the
/// handlers given before or after that. Yielded from a coroutine, it waits while pending.
/// </summary>
public class Promise : IPromise2 {
	private enum PromiseState {
		Pending,
		Fulfilled,
		Rejected
	}

	private readonly object gate = new object();

	private readonly List<Action> resolveHandlers = new List<Action>();

	private readonly List<Action<string>> rejectHandlers = new List<Action<string>>();

	private PromiseState state;

	private string error;

	public bool IsPending => state == PromiseState.Pending;

	public bool IsFulfilled => state == PromiseState.Fulfilled;

	public bool IsRejected => state == PromiseState.Rejected;

	public object Current => null;

	public void Resolve() {
		Settle(PromiseState.Fulfilled, null);
	}

	public void Reject(string error) {
		Settle(PromiseState.Rejected, error);
	}

	private void Settle(PromiseState settled, string errorText) {
		Action[] onResolved;
		Action<string>[] onRejected;
		lock (gate) {
			if (state != PromiseState.Pending) {
				throw new InvalidOperationException("The promise is already " + state + ".");
			}
			error = errorText;
			state = settled;
			onResolved = resolveHandlers.ToArray();
			onRejected = rejectHandlers.ToArray();
			resolveHandlers.Clear();
			rejectHandlers.Clear();
		}
		if (settled == PromiseState.Fulfilled) {
			Array.ForEach(onResolved, handler => handler());
		} else {
			Array.ForEach(onRejected, handler => handler(errorText));
		}
	}

	/// <summary>Adds handlers for the outcome; one already reached calls its handler at once.</summary>
	protected void Subscribe(Action onResolved, Action<string> onRejected) {
		lock (gate) {
			if (state == PromiseState.Pending) {
				if (onResolved != null) {
					resolveHandlers.Add(onResolved);
				}
				if (onRejected != null) {
					rejectHandlers.Add(onRejected);
				}
				return;
			}
		}
		if (state == PromiseState.Fulfilled) {
			onResolved?.Invoke();
		} else {
			onRejected?.Invoke(error);
		}
	}

	/// <summary>Settles the target as the source settles.</summary>
	protected static void Forward(IPromise2 source, Promise target) {
		source.Done(target.Resolve).Catch(target.Reject);
	}

	protected static void Forward<T>(IPromise<T> source, GenericPromise<T> target) {
		source.Done(value => target.Resolve(value)).Catch(target.Reject);
	}

	public IPromise2 Done(Action onResolved) {
		Subscribe(onResolved, null);
		return this;
	}

	public IPromise2 Catch(Action<string> onRejected) {
		Subscribe(null, onRejected);
		return this;
	}

	public IPromise2 Finally(Action onComplete) {
		Subscribe(onComplete, _ => onComplete());
		return this;
	}

	public IPromise<TNew> Then<TNew>(Func<IPromise<TNew>> onResolved, Func<string, IPromise<TNew>> onRejected = null) {
		return Chain(new GenericPromise<TNew>(), onResolved, onRejected, Forward);
	}

	public IPromise2 Then(Func<IPromise2> onResolved, Func<string, IPromise2> onRejected = null) {
		return Chain(new Promise(), onResolved, onRejected, Forward);
	}

	/// <summary>
	/// Settles result as the promise onResolved (or onRejected) returns settles; without onRejected
	/// a rejection passes on as it is.
	/// </summary>
	private TResult Chain<TNext, TResult>(TResult result, Func<TNext> onResolved, Func<string, TNext> onRejected, Action<TNext, TResult> forward) where TResult : Promise {
		Subscribe(
			() => forward(onResolved(), result),
			e => {
				if (onRejected != null) {
					forward(onRejected(e), result);
				} else {
					result.Reject(e);
				}
			});
		return result;
	}

	public IPromise<TNew> Select<TNew>(Func<TNew> onResolved) {
		var result = new GenericPromise<TNew>();
		Subscribe(() => result.Resolve(onResolved()), result.Reject);
		return result;
	}

	public IPromise2 Recover(Func<string, string> onResolved) {
		var result = new Promise();
		Subscribe(result.Resolve, e => result.Reject(onResolved(e)));
		return result;
	}

	/// <summary>True while pending, so a coroutine that yields the promise waits for it.</summary>
	public virtual bool MoveNext() {
		return IsPending;
	}

	public void Reset() {
	}
}
