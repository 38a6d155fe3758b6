using System;
using UnityEngine.Events;

namespace BelriTro.Core.Studio;

/// <summary>
/// Serializable event carrying an event name and one string.
/// </summary>
[Serializable]
public class UnityStringStringEvent : UnityEvent<string, string>
{
}
