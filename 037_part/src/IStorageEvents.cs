/*
 * Adds change notification and a send step to IStorage.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
public interface IStorageEvents : IStorage {
  event Action Updated;
  Task SendAsync(long timestamp, CancellationToken cancellationToken);
}
