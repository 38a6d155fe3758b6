/*
 * Lets a dictionary survive Unity serialization by copying its entries into a serialized list of
 * key/value objects. Before serialization the list is rebuilt from the live entries, and after
 * deserialization the entries are rebuilt from the list. The first variant is itself a Dictionary
 * and loads every list item. The editable variant wraps a private dictionary, exposes it
 * read-only, skips unusable list items and sorts the list after loading.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public abstract class SerializedKeyVal<TKey, TVal>
{
    public TKey Key { get => _key; set => _key = value; }
    public TVal Val { get => _val; set => _val = value; }

    [SerializeField]
    private TKey _key;
    [SerializeField]
    private TVal _val;

    /// <summary>
    /// Empty in the base class, so entry types that do not override it do nothing here.
    /// </summary>
    public virtual void Reset()
    {
    }
}

[ System.Serializable ]
public abstract class SerializedDictionary<TKey, TVal, TKeyVal>
    : Dictionary<TKey, TVal>,
      ISerializationCallbackReceiver
        where TKeyVal : SerializedKeyVal<TKey, TVal>, new()
{
    [ SerializeField ]
    [ SerializableCollection ]
    private List<TKeyVal> serializedData = new List<TKeyVal>();

    public void OnBeforeSerialize()
    {
        serializedData.Clear();

        foreach(var item in this) {
            TKeyVal entry = new TKeyVal {
                Key = item.Key,
                Val = item.Value
            };

            serializedData.Add(entry);
        }
    }

    public void OnAfterDeserialize()
    {
        // Add throws on a duplicate or null key, so the serialized list must hold distinct,
        // non-null keys or loading fails partway through.
        Clear();
        foreach(var item in serializedData)
            Add(item.Key, item.Val);
    }
}

[ System.Serializable ]
public abstract class EditableSerializedDictionary<TKey, TVal, TKeyVal>
    : IReadOnlyDictionary<TKey, TVal>,
      ISerializationCallbackReceiver
        where TKeyVal : SerializedKeyVal<TKey, TVal>, new()
{
    [ SerializableCollection ]
    [ SerializeField ]
    private List<TKeyVal> serializedData = new List<TKeyVal>();

    private readonly Dictionary<TKey, TVal> impl
        = new Dictionary<TKey, TVal>();

    /// <summary>
    /// This is the serialized list itself, not a copy of the dictionary, so between serialization
    /// callbacks it can hold items that the dictionary skipped.
    /// </summary>
    public IReadOnlyList<TKeyVal> List => serializedData;

    public void
    OnBeforeSerialize()
    {
        serializedData.Clear();
        foreach(var item in impl) {
            TKeyVal entry = new TKeyVal {
                Key = item.Key,
                Val = item.Value
            };

            serializedData.Add(entry);
        }
    }

    public void
    OnAfterDeserialize()
    {
        impl.Clear();
        // For a repeated key only the first item in stored order is kept, and items with a null
        // key are dropped. Both stay in the list until OnBeforeSerialize rebuilds it.
        foreach(TKeyVal item in serializedData)
            if(item.Key != null && !impl.ContainsKey(item.Key))
                impl.Add(item.Key, item.Val);

        // The sort runs after the dictionary is filled, so which duplicate wins depends on the
        // stored order, not the sorted order.
        serializedData.Sort(Comparison);
    }

    protected virtual string GetKeyLabel(TKeyVal item)
        => item.Key.ToString();

    public IEnumerable<TKey> Keys => impl.Keys;
    public IEnumerable<TVal> Values => impl.Values;
    public int Count => impl.Count;

    public TVal this[TKey key] => impl[key];

    public bool ContainsKey(TKey key)
        => impl.ContainsKey(key);

    public bool TryGetValue(TKey key, out TVal value)
        => impl.TryGetValue(key, out value);

    public IEnumerator<KeyValuePair<TKey, TVal>>
    GetEnumerator()
        => impl.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator()
        => ((IEnumerable)impl).GetEnumerator();

    /// <summary>
    /// By default the list is ordered by Comparer&lt;TKey&gt;.Default on each item's key; override
    /// this to change the order used after loading.
    /// </summary>
    protected virtual System.Comparison<TKeyVal> Comparison
    {
        get
        {
            var comparer = Comparer<TKey>.Default;
            return (a, b) => comparer.Compare(a.Key, b.Key);
        }
    }
}
