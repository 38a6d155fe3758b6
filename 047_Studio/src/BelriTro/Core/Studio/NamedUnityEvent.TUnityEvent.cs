/*
 * Holds the serialized UnityEvent of type TUnityEvent beside the inherited name; Event and
 * GetUnityEvent return that same field.
 */
using UnityEngine;
using UnityEngine.Events;

namespace BelriTro.Core.Studio;

[System.Serializable]
public abstract class NamedUnityEventBase<TUnityEvent> : NamedUnityEventBase
    where TUnityEvent : UnityEventBase, new()
{
    [SerializeField] private TUnityEvent unityEvent;
    public TUnityEvent Event => unityEvent;

    protected TUnityEvent GetUnityEvent() => unityEvent;

    protected string GetEventName() => EventName;
}
