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
    [Serializable]
    private enum BoardConfig
    {
        Show, Hide, HideParam
    }
}
