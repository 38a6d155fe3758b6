/*
 * Holds one session's client, view cache, counters, Guid mapping, resolver and ready flag. Copies
 * of this struct share its reference fields.
 */
using System;
using System.Collections.Generic;

public struct SessionSnapshot
{
    public IClientIdentity Client;

    public ViewCache ViewCache;

    public Dictionary<int, int> Counters;

    public Dictionary<Guid, Guid> Mapping;

    public IPersistenceViewResolver Persistence;

    public bool IsReady;
}
