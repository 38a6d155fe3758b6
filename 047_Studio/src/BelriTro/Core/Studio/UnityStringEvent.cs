using System;
using UnityEngine.Events;

namespace BelriTro.Core.Studio;

/// <summary>
/// Serializable event carrying one string.
/// </summary>
[Serializable]
public class UnityStringEvent : UnityEvent<string>
{
}
