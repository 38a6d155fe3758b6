using System;
using UnityEngine.Events;

namespace BelriTro.Core.Studio;

/// <summary>
/// Serializable event carrying an event name and one float.
/// </summary>
[Serializable]
public class UnityStringFloatEvent : UnityEvent<string, float>
{
}
