using BelriTro.Core.DataStructures;

/// <summary>
/// The framing of one imposter render; preparers may change it before the camera is placed.
/// </summary>
public class ImposterContext
{
	public ReferencePoint CameraPoint;

	public float OrthographicSize;
}
