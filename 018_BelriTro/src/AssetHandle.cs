/*
 * Wraps one float set by the constructor; Default holds zero.
 */
using UnityEngine;

public struct AssetHandle
{
    public static AssetHandle Default;
    public float Value;

    public AssetHandle(float size) : this()
    {
        Value = size;
    }

    static AssetHandle()
    {
    }
}
