/*
 * Adds or removes a one-argument callback; the invokeNow flag defaults to false.
 */
using System;

public interface ISubscriber6<T>
{
	void Subscribe(Action<T> callback, bool invokeNow = false);

	void Unsubscribe(Action<T> callback);
}
