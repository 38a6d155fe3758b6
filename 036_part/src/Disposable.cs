/*
 * Provides an IDisposable type whose Dispose call does nothing.
 */
using System;
using UnityEngine;

public class Disposable : IDisposable
{
    private readonly ThreadPriority priority;
    
    /// <summary>
    /// Repeated calls are harmless since the body is empty.
    /// </summary>
    public void Dispose()
    {
        
    }
}
