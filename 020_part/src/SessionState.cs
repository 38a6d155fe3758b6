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

    public Guid ResolveId(Guid id)
    {
        return default(Guid);
    }
}
