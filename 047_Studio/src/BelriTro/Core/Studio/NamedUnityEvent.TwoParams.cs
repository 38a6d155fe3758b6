using System;
using BelriTro.Core.Studio.Verification;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Scripting;

namespace BelriTro.Core.Studio;

[System.Serializable]
[StudioEventMarker]
[Preserve]
public abstract class TwoParamNamedUnityEvent<TUnityEvent> : NamedUnityEventBase<TUnityEvent>
    where TUnityEvent : UnityEventBase, new()
{
    [SerializeField] protected string defaultValue1;

    /// <summary>
    /// Fires the event with both values; an event that was never assigned fires nothing.
    /// </summary>
    protected void Invoke<T1, T2>(T1 value1, T2 value2)
    {
        (Event as UnityEvent<T1, T2>)?.Invoke(value1, value2);
    }

    /// <summary>
    /// Fires the event with both values and returns true, because the value types were accepted.
    /// </summary>
    protected static bool TryInvokeInternal<T1, T2>(UnityEvent<T1, T2> unityEvent, T1 value1, T2 value2)
    {
        unityEvent?.Invoke(value1, value2);
        return true;
    }

    [Serializable]
    private enum BoardConfig
    {
        /// <summary>
        /// Panel options grow with parameter count: the first parameter alone, or both, can be
        /// hidden.
        /// </summary>
        Show, Hide, HideParam1, HideBothParams
    }
}
