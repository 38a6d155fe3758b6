using System;
using UnityEngine.Events;

namespace BelriTro.Core.Studio;

/// <summary>
/// Serializable event carrying an event name and one bool.
/// </summary>
[Serializable]
public class UnityStringBooleanEvent : UnityEvent<string, bool>
{
}
