/*
 * Maps old view Guids to new ones in a private dictionary that callers reach only read-only, and
 * gives each instance its own random MapId. Both factories copy the given pairs into a fresh
 * dictionary. A lookup miss either fails in TryResolveId or, in ResolveId, falls back to a fresh
 * Guid or the unchanged id.
 */
using System;
using System.Collections.Generic;

public class IdentifierMap
{
    public readonly Guid MapId;

    private readonly Dictionary<Guid, Guid> remapping;

    public IReadOnlyDictionary<Guid, Guid> ReadOnlyEntries
    {
        get
        {
            return remapping;
        }
    }

    private IdentifierMap(Dictionary<Guid, Guid> remapping)
    {
        MapId = Guid.NewGuid();
        this.remapping = remapping;
    }

    public static IdentifierMap FromReadOnly(IReadOnlyDictionary<Guid, Guid> viewIdRemapping)
    {
        return FromPairs(viewIdRemapping);
    }

    /// <summary>
    /// Copies the pairs, so later changes to the source do not reach the map.
    /// </summary>
    public static IdentifierMap FromPairs(IEnumerable<KeyValuePair<Guid, Guid>> viewIdRemapping)
    {
        Dictionary<Guid, Guid> remapping = CreateDictionary();
        foreach (KeyValuePair<Guid, Guid> pair in viewIdRemapping)
        {
            // The indexer is used instead of Add, so a duplicate key keeps its last value rather
            // than throwing.
            remapping[pair.Key] = pair.Value;
        }
        return new IdentifierMap(remapping);
    }

    private static Dictionary<Guid, Guid> CreateDictionary()
    {
        return new Dictionary<Guid, Guid>();
    }

    public Guid ResolveId(in Guid viewId, bool newViewIsFallback)
    {
        if (TryResolveId(viewId, out Guid newViewId))
        {
            return newViewId;
        }
        // For an unmapped id, ResolveId returns a new random Guid when newViewIsFallback is true,
        // and the id itself otherwise.
        return newViewIsFallback ? Guid.NewGuid() : viewId;
    }

    public bool TryResolveId(in Guid oldViewId, out Guid newViewId)
    {
        return remapping.TryGetValue(oldViewId, out newViewId);
    }
}
