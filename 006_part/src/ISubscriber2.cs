/*
 * Adds or removes a two-argument callback; the invokeNow flag defaults to false.
 */
using System;

public interface ISubscriber2<T, U>
{
	void Subscribe(Action<T, U> callback, bool invokeNow = false);

	void Unsubscribe(Action<T, U> callback);
}
