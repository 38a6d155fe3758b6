using System;
using System.Collections.Generic;

public struct SessionState
{
    public IClientIdentity Key;

    public EntryItem Item;

    public Dictionary<int, int> Counters;

    /// <summary>
    /// Copies of SessionState share this dictionary, so entries added through one copy are visible
    /// in the others.
    /// </summary>
    public Dictionary<Guid, Guid> Aliases;

    /// <summary>
    /// The id the alias map gives id, or id itself when it has none.
    /// </summary>
    public Guid ResolveId(Guid id)
    {
        return Aliases != null && Aliases.TryGetValue(id, out Guid alias) ? alias : id;
    }
}
