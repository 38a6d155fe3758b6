/*
 * Typed bindable with write-only value provider, value listener and fallback provider delegates.
 */
using System;

public interface IValueBinding<T> : IBindable
{
    Func<T> ValueProvider
    {
        set;
    }

    Action<T> ValueListener
    {
        set;
    }

    Func<T> FallbackProvider
    {
        set;
    }
}
