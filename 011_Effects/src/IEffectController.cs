/*
 * A disposable effect controller contract that reports readiness, activity, completion and
 * progress, lists its camera layers, begins an effect on one layer, and stops asynchronously.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

public interface IEffectController : IDisposable
{
    bool IsReady { get; }

    bool IsActive { get; }

    bool IsComplete { get; }

    float Progress { get; }

    IReadOnlyCollection<CameraLayer> GetLayers();

    /// <summary>
    /// Returns an IAsyncReleasable handle, and an omitted range arrives as null rather than as
    /// Unspecified.
    /// </summary>
    IAsyncReleasable BeginEffect(CameraLayer layer, NullableFloatPair? range = null);

    Task StopAsync(CancellationToken cancellationToken = default);
}
