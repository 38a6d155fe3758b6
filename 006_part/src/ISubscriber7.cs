/*
 * Adds or removes a callback with no arguments; the invokeNow flag defaults to false.
 */
using System;

public interface ISubscriber7
{
	void Subscribe(Action callback, bool invokeNow = false);

	void Unsubscribe(Action callback);
}
