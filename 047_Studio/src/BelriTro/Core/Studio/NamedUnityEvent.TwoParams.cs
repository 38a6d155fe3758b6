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
