/*
 * Shared read-only surface description: hidden and enabled flags, placement, roughness, offset,
 * material, surface type and a content hash.
 */
using System;
using UnityEngine;

public interface ISurfaceInfo : IDisposable
{
	bool IsHidden { get; }

	bool IsEnabled { get; }

	Orientation Placement { get; }

	float Roughness { get; }

	Vector3 Offset { get; }

	Skeleton Material { get; }

	SurfaceType Surface { get; }

	Hash128 ComputeHash();
}
