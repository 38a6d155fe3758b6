/*
 * A value type that identifies a snapshot by Index and Version, and exposes both as generated
 * properties.
 */
using System;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Properties;

public struct SnapshotIndex : IFrameValue<SnapshotIndex>, IFrameData, IEquatable<SnapshotIndex>
{
    [CreateProperty]
    public int Index { readonly get; set; }

    [CreateProperty]
    public int Version { readonly get; set; }

    /// <summary>
    /// Two values are equal only when both Index and Version match.
    /// </summary>
    public bool Equals(SnapshotIndex other)
    {
        return Index == other.Index && Version == other.Version;
    }

    public override bool Equals(object obj)
    {
        return obj is SnapshotIndex other && Equals(other);
    }

    /// <summary>
    /// Hashes on Index alone, so values that differ only in Version share a bucket yet still
    /// compare unequal.
    /// </summary>
    public override int GetHashCode()
    {
        return Index;
    }
}
