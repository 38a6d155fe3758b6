/*
 * Wraps a read-only map from old to new view Guids, keeping the reference it is given without
 * copying it.
 */
using System;
using System.Collections.Generic;

public sealed class PersistenceSnapshot
{
    public IReadOnlyDictionary<Guid, Guid> MergedView { get; }

    public PersistenceSnapshot(IReadOnlyDictionary<Guid, Guid> mergedView)
    {
        MergedView = mergedView;
    }
}
