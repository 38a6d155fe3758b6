using System;
using UnityEngine.Events;

namespace BelriTro.Core.Studio;

/// <summary>
/// Serializable event carrying one float.
/// </summary>
[Serializable]
public class UnityFloatEvent : UnityEvent<float>
{
}
