/*
 * Holds a primary and a secondary object, a lookup for class-typed data, and an object setter.
 */
using UnityEngine;

public interface IObjectSlots
{
    GameObject PrimaryObject { get; }

    GameObject SecondaryObject { get; }

    TData GetData<TData>() where TData : class;

    void SetObject(GameObject obj);
}
