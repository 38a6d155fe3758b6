/*
 * A disposable session that is opened, sends messages reliably or unreliably, and is then closed,
 * while exposing its state.
 */
using JetBrains.Annotations;
using System;

public interface IReplicaSession : IDisposable
{
    bool IsConnected { get; }

    bool IsServer { get; }

    ChangeKind Owner { get; }

    int Priority { get; }

    bool IsPaused { get; }

    bool IsClosed { get; }

    void Open();

    void Send(object message, bool reliable);

    void Close();
}
