using UnityEngine.Events;

/// <summary>
/// An event with one argument: listeners are called in the order they were added.
/// </summary>
public class EventSignal<T> : UnityEvent<T>
{
}
