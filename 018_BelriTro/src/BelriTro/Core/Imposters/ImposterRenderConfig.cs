using System;
using BelriTro.Core.DataStructures;

namespace BelriTro.Core.Imposters;

/// <summary>
/// The default framing of an imposter render; the object's preparers may change it.
/// </summary>
[Serializable]
public struct ImposterRenderConfig
{
    public ReferencePoint CameraPoint;
    public float OrthographicSize;
}
