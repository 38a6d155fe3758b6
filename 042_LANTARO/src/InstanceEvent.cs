using System;
using UnityEngine.Events;

/// <summary>
/// An event about one instance of a list and its index, as spawners raise it.
/// </summary>
[Serializable]
public class InstanceEvent<T0, T1> : UnityEvent<T0, T1>
{
}
