/*
 * A result key made of Index and Version; unlike its siblings, its properties carry no
 * CreateProperty attribute.
 */
using System;
using Unity.Collections;
using Unity.Properties;
using UnityEngine;

public struct SnapshotResult : IFrameValue<SnapshotResult>, IFrameData, IEquatable<SnapshotResult>
{
    public int Index { readonly get; set; }

    public int Version { readonly get; set; }

    public bool Equals(SnapshotResult other)
    {
        return Index == other.Index && Version == other.Version;
    }

    public override bool Equals(object obj)
    {
        return obj is SnapshotResult other && Equals(other);
    }

    /// <summary>
    /// Uses Index alone as the hash, which stays consistent with Equals because equal values share
    /// an Index.
    /// </summary>
    public override int GetHashCode()
    {
        return Index;
    }
}
