/*
 * Declares a disposable batch scope that can be committed or suspended, and a contract for objects
 * that attach under a parent and hold an anchor.
 */
using System;

public interface IBatchScope : System.IDisposable
{
    bool TryCommit();

    void SetSuspended(bool suspended);
}

public interface IAnchorable
{
    void Attach(UnityEngine.Transform parent, IConnectableVisual visual);

    IConnectableVisual GetAnchor();

    void SetAnchor(IConnectableVisual anchor);
}
