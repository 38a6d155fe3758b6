/*
 * Named events that take one bool, float or int argument. Each keeps a serialized default value
 * that InvokeEvent passes to the listeners. Each also overrides the TryInvokeEvent overload for
 * its own type to pass the caller's value and return true; calls with any other argument type
 * reach the base, which returns false. A static constructor lists ActionToken plus the token type
 * for the event's own value.
 */
using System;
using System.Collections.Generic;
using BelriTro.Core.Studio.Verification;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Scripting;

namespace BelriTro.Core.Studio;

[Serializable]
[Preserve]
[StudioEventMarker]
public sealed class NamedUnityBooleanEvent : OneParamNamedUnityEvent<UnityBooleanEvent>
{
    /// <summary>
    /// Sent by InvokeEvent, which takes no argument; if it is never set in serialized data it stays
    /// false.
    /// </summary>
    [SerializeField] private bool defaultValue;

    private static List<Type> inputTypes;

    public override void InvokeEvent()
    {
        Event?.Invoke(defaultValue);
    }

    public override bool TryInvokeEvent(bool value)
    {
        Event?.Invoke(value);
        // Returns true even when Event is null, because the result reports that the bool type was
        // accepted, not that a listener ran.
        return true;
    }

    static NamedUnityBooleanEvent()
    {
        inputTypes = new List<Type>
        {
            typeof(UnityEventBoard.ActionToken),
            typeof(UnityEventBoard.BooleanToken),
        };
    }
}

[System.Serializable]
[Preserve]
[StudioEventMarker]
public sealed class NamedUnityFloatEvent : OneParamNamedUnityEvent<UnityFloatEvent>
{
    [SerializeField] private float defaultValue;

    private static List<Type> inputTypes;

    public override void InvokeEvent()
    {
        Event?.Invoke(defaultValue);
    }

    public override bool TryInvokeEvent(float value)
    {
        Event?.Invoke(value);
        return true;
    }

    static NamedUnityFloatEvent()
    {
        inputTypes = new List<Type>
        {
            typeof(UnityEventBoard.ActionToken),
            typeof(UnityEventBoard.FloatToken),
        };
    }
}

[System.Serializable]
[Preserve]
[StudioEventMarker]
public sealed class NamedUnityIntEvent : OneParamNamedUnityEvent<UnityIntEvent>
{
    [SerializeField] private int defaultValue;

    private static List<Type> inputTypes;

    public override void InvokeEvent()
    {
        Event?.Invoke(defaultValue);
    }

    public override bool TryInvokeEvent(int value)
    {
        Event?.Invoke(value);
        return true;
    }

    static NamedUnityIntEvent()
    {
        inputTypes = new List<Type>
        {
            typeof(UnityEventBoard.ActionToken),
            typeof(UnityEventBoard.IntToken),
        };
    }
}
