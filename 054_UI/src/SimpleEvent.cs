using UnityEngine.Events;

/// <summary>
/// An event without arguments: listeners are called in the order they were added.
/// </summary>
public class SimpleEvent : UnityEvent
{
}
