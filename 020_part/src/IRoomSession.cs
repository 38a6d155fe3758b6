/*
 * Declares a disposable session that reports whether it is open and replicates payloads.
 */
using System;
using Google.Protobuf;

public interface IRoomSession : IDisposable
{
    bool IsOpen { get; }

    void Replicate(ByteString payload, IdentifierMap guidRemapper, in EventMetadata version);
}
