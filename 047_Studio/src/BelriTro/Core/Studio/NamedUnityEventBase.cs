/*
 * Root of named events: a serialized name and an abstract InvokeEvent; each TryInvokeEvent
 * overload returns false unless a subclass overrides it for its argument type.
 */
using UnityEngine;

namespace BelriTro.Core.Studio;

[System.Serializable]
public abstract class NamedUnityEventBase
{
    [SerializeField] private string eventName;
    public string EventName => eventName;

    public virtual bool TryInvokeEvent(bool value) => false;

    public virtual bool TryInvokeEvent(float value) => false;

    public virtual bool TryInvokeEvent(int value) => false;

    public virtual bool TryInvokeEvent(string value) => false;
    
    public abstract void InvokeEvent();
}
