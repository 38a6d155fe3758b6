/*
 * Declares a disposable channel that moves three kinds of snapshot values: indices, samples and
 * results. Each kind has a call that produces it, plus a Write call and an Apply call that take it
 * back. Asynchronous flush, commit and reset calls and a synchronous rewind complete the contract.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;

public interface IFrameChannel : IDisposable
{
    bool IsFinished { get; }

    SnapshotIndex Read(ReadOptions options);

    /// <summary>
    /// This overload differs from the one above only in the extra force flag.
    /// </summary>
    SnapshotIndex Read(ReadOptions options, bool force);

    void WriteFrame(SnapshotIndex index);

    void ApplyFrame(SnapshotIndex index);

    SnapshotSample Sample(SnapshotIndex index, SampleFilter options);

    /// <summary>
    /// This takes FilterOptions where Sample takes a SampleFilter; both start from the same index.
    /// </summary>
    SnapshotSample SampleFiltered(SnapshotIndex index, FilterOptions options);

    void WriteSample(SnapshotSample sample);

    void ApplySample(SnapshotSample sample);

    SnapshotResult ReadResult(ResultKey options);

    void WriteResult(SnapshotResult result);

    void ApplyResult(SnapshotResult result);

    Task FlushAsync();

    Task CommitAsync();

    Task ResetAsync();

    void Rewind();

    IEnumerable<Renderer> GetRenderers(SnapshotIndex index);
}
