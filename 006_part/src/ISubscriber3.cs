/*
 * Adds or removes a four-argument callback; the invokeNow flag defaults to false.
 */
using System;

public interface ISubscriber3<T, U, V, W>
{
	void Subscribe(Action<T, U, V, W> callback, bool invokeNow = false);

	void Unsubscribe(Action<T, U, V, W> callback);
}
