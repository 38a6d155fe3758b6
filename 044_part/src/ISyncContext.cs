/*
 * A key-value store that synced values read from, write to and subscribe to, either room-wide or
 * under a target. SyncedValueBase wraps each value with WrapValue before writing it, and calls
 * Commit after a persistent change.
 */
using JetBrains.Annotations;
using System;

public interface ISyncContext : IDisposable
{
    ChangeKind Target { get; }

    bool IsAuthoritative { get; }

    bool IsLocal { get; }

    void Flush();

    object Read(string key);

    object ReadFrom(ChangeKind target, string key);

    void Write(string key, object value);

    void WriteTo(ChangeKind target, string key, object value);

    void WriteTyped<T>(string key, T value);

    /// <summary>
    /// SyncedValueBase passes a null target for room-wide values.
    /// </summary>
    void Subscribe([CanBeNull] ChangeKind target, string key, Action<object, int> callback);

    void Unsubscribe([CanBeNull] ChangeKind target, string key, Action<object, int> callback);

    T ReadTyped<T>(object value);

    object WrapValue<T>(T value);

    void Commit();

    void Rollback();
}
