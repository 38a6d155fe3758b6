using System;
using UnityEngine.Events;

namespace BelriTro.Core.Studio;

/// <summary>
/// Serializable event carrying one int.
/// </summary>
[Serializable]
public class UnityIntEvent : UnityEvent<int>
{
}
