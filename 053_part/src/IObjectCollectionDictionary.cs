/*
 * Defines a disposable keyed store of component handles, whose KeyChanged event passes a key
 * together with its previous and new handles.
 */
using System;

/// <summary>
/// Both handles are passed as read-only references.
/// </summary>
public delegate void KeyChangedHandler<in TKey>(TKey key, in ComponentHandle previousHandle, in ComponentHandle newHandle);

public interface IKeyedStore<TKey> : IComponentContainer, IDisposable {
    event KeyChangedHandler<TKey> KeyChanged;

    bool Contains(TKey key);

    bool TryGet(TKey key, out object obj);

    void Set(TKey key, in ComponentValue obj);

    bool TryAdd(TKey key, in ComponentHandle handle);

    bool TryUpdate(TKey key, in ComponentHandle handle);

    bool IsSameKey(TKey dictionaryKeyA, TKey dictionaryKeyB);

    string Describe(in ComponentHandle handle);
}
