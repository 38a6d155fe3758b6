/*
 * Shared physics constants for minimum movement, zero offset and snap distance.
 */
using UnityEngine;

internal class PhysicsTolerances
{
	public const float MinimumMovement = 0.001f;
	public const float NoOffset = 0f;
	public const float SnapDistance = 0.05f;
}
