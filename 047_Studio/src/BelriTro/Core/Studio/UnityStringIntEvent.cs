using System;
using UnityEngine.Events;

namespace BelriTro.Core.Studio;

/// <summary>
/// Serializable event carrying an event name and one int.
/// </summary>
[Serializable]
public class UnityStringIntEvent : UnityEvent<string, int>
{
}
