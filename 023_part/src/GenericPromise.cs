/*
 * Adds a stored value to the untyped Promise. Resolve(T) keeps the value and then settles the
 * promise. Each typed handler is wrapped in an untyped one that reads the stored value when it
 * runs. The shadowing Done, Catch and Finally only call the base and return this, so a chain keeps
 * its typed interface.
 */
using System;

/// <summary>
/// Typed promise: resolves with a value that its Done and Then handlers receive.
/// </summary>
public class GenericPromise<T> : Promise, IPromise<T> {
	private T value;

	public void Resolve(T resolvedValue) {
		// The value is stored first because Resolve() runs the queued handlers at once, and they
		// read it.
		value = resolvedValue;
		Resolve();
	}

	public IPromise<T> Done(Action<T> onResolved) {
		Subscribe(() => onResolved(value), null);
		return this;
	}

	public new IPromise<T> Done(Action onResolved) {
		base.Done(onResolved);
		return this;
	}

	public new IPromise<T> Catch(Action<string> onRejected) {
		base.Catch(onRejected);
		return this;
	}

	public new IPromise<T> Finally(Action onComplete) {
		base.Finally(onComplete);
		return this;
	}

	public IPromise<TNew> Then<TNew>(Func<T, IPromise<TNew>> onResolved, Func<string, IPromise<TNew>> onRejected = null) {
		return Then<TNew>(() => onResolved(value), onRejected);
	}

	public IPromise2 Then(Func<T, IPromise2> onResolved, Func<string, IPromise2> onRejected = null) {
		return Then(() => onResolved(value), onRejected);
	}

	public IPromise<TNew> Select<TNew>(Func<T, TNew> onResolved) {
		return Select(() => onResolved(value));
	}

	public new IPromise<T> Recover(Func<string, string> onResolved) {
		// A fulfillment passes the stored value through unchanged. A rejection becomes a new
		// rejection with the text that onResolved maps the error to.
		var result = new GenericPromise<T>();
		Subscribe(() => result.Resolve(value), e => result.Reject(onResolved(e)));
		return result;
	}
}
