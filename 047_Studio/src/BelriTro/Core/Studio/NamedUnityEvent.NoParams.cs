/*
 * Named event with no argument: InvokeEvent calls the serialized UnityEvent's listeners, or does
 * nothing when that event is null.
 */
using System;
using System.Collections.Generic;
using BelriTro.Core.Studio.Verification;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Scripting;

namespace BelriTro.Core.Studio;

[System.Serializable]
[Preserve] 
[StudioEventMarker]
public sealed class NamedUnityEvent : NamedUnityEventBase<UnityEvent>
{
    private static List<Type> inputTypes;

    public override void InvokeEvent()
    {
        Event?.Invoke();
    }

    static NamedUnityEvent()
    {
        // Filled once for the type; holds only ActionToken, while the typed events also add a
        // token for their value.
        inputTypes = new List<Type>
        {
            typeof(UnityEventBoard.ActionToken)
        };
    }

    [Serializable]
    private enum BoardConfig
    {
        Show, Hide
    }
}
