using UnityEngine;

/// <summary>
/// Default anchor values: the centred normalized position, no offset and no rotation.
/// </summary>
public static class AnchorDefaults
{
	public static readonly Vector2 NormalizedPosition = new Vector2(0f, 0f);

	public static readonly Vector3 HemisphereOffsets = Vector3.zero;

	public static readonly Vector3 HemisphereRotations = Vector3.zero;
}
