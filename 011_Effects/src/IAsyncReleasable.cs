/*
 * A disposable handle whose FinishAsync completes asynchronously and accepts an optional
 * cancellation token.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

public interface IAsyncReleasable : IDisposable
{
    Task FinishAsync(CancellationToken cancellationToken = default);
}
