using System;
using UnityEngine.Events;

namespace BelriTro.Core.Studio;

/// <summary>
/// Serializable event carrying one bool.
/// </summary>
[Serializable]
public class UnityBooleanEvent : UnityEvent<bool>
{
}
