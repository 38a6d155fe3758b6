using UnityEngine;

/// <summary>
/// A pose as a frame: position, rotation and uniform scale.
/// </summary>
public struct Frame
{
	public Vector3 Position;

	public Quaternion Rotation;

	public float Scale;
}
