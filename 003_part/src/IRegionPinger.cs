/*
 * Contract for a connection that also reports ping by region code, with an optional wait limit.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

public interface IRegionPinger : IConnectionHandler, IRoomNavigation, IDisposable
{
    Task<IReadOnlyDictionary<string, int>> GetRegionPingsAsync([Optional] TimeSpan? timeout);
}
