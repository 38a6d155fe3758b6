/*
 * Contract for bindable items: a write-only Label and Condition delegate, plus an explicit Refresh
 * call.
 */
using System;

public interface IBindable
{
    string Label
    {
        set;
    }

    Func<bool> Condition
    {
        set;
    }

    void Refresh();
}
