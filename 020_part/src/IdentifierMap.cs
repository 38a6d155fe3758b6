using System;
using System.Collections.Generic;

public class IdentifierMap
{
    /// <summary>
    /// MapId is readonly, so a map keeps the same id for its whole life.
    /// </summary>
    public readonly Guid MapId;

    private readonly Dictionary<Guid, Guid> remapping;

    public IReadOnlyDictionary<Guid, Guid> ReadOnlyEntries
    {
        get
        {
            return null;
        }
    }

    /// <summary>
    /// Two factories cover both input shapes: a read-only dictionary or a sequence of pairs.
    /// </summary>
    public static IdentifierMap FromReadOnly(IReadOnlyDictionary<Guid, Guid> viewIdRemapping)
    {
        return null;
    }

    public static IdentifierMap FromPairs(IEnumerable<KeyValuePair<Guid, Guid>> viewIdRemapping)
    {
        return null;
    }

    private static Dictionary<Guid, Guid> CreateDictionary()
    {
        return null;
    }

    /// <summary>
    /// newViewIsFallback chooses what comes back when viewId has no mapping.
    /// </summary>
    public Guid ResolveId(in Guid viewId, bool newViewIsFallback)
    {
        return default(Guid);
    }

    /// <summary>
    /// When this returns false, newViewId is left as the default Guid.
    /// </summary>
    public bool TryResolveId(in Guid oldViewId, out Guid newViewId)
    {
        newViewId = default(Guid);
        bool result;
        result = default;
        return result;
    }
}
