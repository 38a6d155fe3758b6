/*
 * Holds two shared, writable static vectors and a read-only Epsilon.
 */
using Unity.Collections.LowLevel.Unsafe;
using UnityEngine;

public static class VectorMath
{
    public static Vector3 BaseVector;

    public static Vector3 AltVector;

    public static readonly float Epsilon;
}
