/*
 * Disposable data context with a Changed event, Name, IsActive flag, ItemType and Source, read by
 * key and written by value.
 */
using System;

public interface IDataContext : IDisposable
{
    event Action Changed;

    string Name { get; }

    bool IsActive { get; }

    ValueSource Source { get; }

    Type ItemType { get; }

    void Read(StoreKey key);

    void Write(StoreValue value);
}
