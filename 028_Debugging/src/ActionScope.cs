/*
 * Runs the callback with the value at construction and again with the initial value when disposed.
 */
using System;

public readonly struct ActionScope<T> : IDisposable
{
  private readonly Action<T> _action;

  private readonly T _value;

  public ActionScope(Action<T> action, T value, T initialValue)
  {
    _action = action;
    _value = initialValue;
    action(value);
  }

  public void Dispose()
  {
    _action?.Invoke(_value);
  }
}
