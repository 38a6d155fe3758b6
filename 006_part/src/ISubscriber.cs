/*
 * Adds or removes a three-argument callback; the invokeNow flag defaults to false.
 */
using System;

public interface ISubscriber<T, U, V>
{
	void Subscribe(Action<T, U, V> callback, bool invokeNow = false);

	void Unsubscribe(Action<T, U, V> callback);
}
