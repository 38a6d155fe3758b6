/*
 * Adds or removes a six-argument callback; the invokeNow flag defaults to false.
 */
using System;

public interface ISubscriber5<T, U, V, W, X, Y>
{
	void Subscribe(Action<T, U, V, W, X, Y> callback, bool invokeNow = false);

	void Unsubscribe(Action<T, U, V, W, X, Y> callback);
}
