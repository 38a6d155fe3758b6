using System;
using System.Collections.Generic;

/// <summary>
/// Disposes what was added to it, last added first, when it is disposed.
/// </summary>
public sealed class DisposableScope : IDisposable {
    private readonly List<IDisposable> items = new List<IDisposable>();

    public void Add(IDisposable item) { items.Add(item); }

    public void Dispose() {
        for (int i = items.Count - 1; i >= 0; i--) { items[i].Dispose(); }
        items.Clear();
    }
}
