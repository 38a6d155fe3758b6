/*
 * A readable and writable value with a label, a ready flag and listeners for new values,
 * old-and-new pairs and messages; each add and remove method returns IObservableValue<T>, so calls
 * can be chained.
 */
using System;

public interface IObservableValue<T> : IValueSource
{
	IObservableValue<T> AddValueListener(Action<T> listener);

	IObservableValue<T> RemoveValueListener(Action<T> listener);

	IObservableValue<T> AddChangeListener(Action<T, T> listener);

	IObservableValue<T> RemoveChangeListener(Action<T, T> listener);

	IObservableValue<T> AddMessageListener(Action<string> listener);

	IObservableValue<T> RemoveMessageListener(Action<string> listener);

	T Value { get; set; }

	bool IsReady { get; }

	string Label { get; set; }
}
