/*
 * A snapshot sample keyed by Index and Version, with equality requiring both numbers to match.
 */
using System;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Properties;

public struct SnapshotSample : IFrameValue<SnapshotSample>, IFrameData, IEquatable<SnapshotSample>
{
    [CreateProperty]
    public int Index { readonly get; set; }

    [CreateProperty]
    public int Version { readonly get; set; }

    public bool Equals(SnapshotSample other)
    {
        return Index == other.Index && Version == other.Version;
    }

    public override bool Equals(object obj)
    {
        return obj is SnapshotSample other && Equals(other);
    }

    /// <summary>
    /// Only Index feeds the hash, so samples with the same Index and different Versions collide but
    /// remain unequal.
    /// </summary>
    public override int GetHashCode()
    {
        return Index;
    }
}
