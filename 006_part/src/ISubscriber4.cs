/*
 * Adds or removes a five-argument callback; the invokeNow flag defaults to false.
 */
using System;

public interface ISubscriber4<T, U, V, W, X>
{
	void Subscribe(Action<T, U, V, W, X> callback, bool invokeNow = false);

	void Unsubscribe(Action<T, U, V, W, X> callback);
}
