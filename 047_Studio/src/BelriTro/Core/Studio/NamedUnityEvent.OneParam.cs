using System;
using BelriTro.Core.Studio.Verification;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Scripting;

namespace BelriTro.Core.Studio;

/// <summary>
/// Base for single-value events; each subclass overrides only its matching TryInvokeEvent overload.
/// </summary>
[System.Serializable]
[Preserve]
[StudioEventMarker]
public abstract class OneParamNamedUnityEvent<TUnityEvent> : NamedUnityEventBase<TUnityEvent>
    where TUnityEvent : UnityEventBase, new()
{
    /// <summary>
    /// Fires the event with the value; an event that was never assigned fires nothing.
    /// </summary>
    protected void Invoke<T>(T value)
    {
        (Event as UnityEvent<T>)?.Invoke(value);
    }

    /// <summary>
    /// Fires the event with the value and returns true, because the value type was accepted.
    /// </summary>
    protected static bool TryInvokeInternal<T>(UnityEvent<T> unityEvent, T value)
    {
        unityEvent?.Invoke(value);
        return true;
    }

    [Serializable]
    private enum BoardConfig
    {
        Show, Hide, HideParam
    }
}
