/*
 * Curve settings layered on surface info: looping, closure, tension, point count, dirty and
 * version tracking, and the points as a native array.
 */
using System;
using Unity.Collections;

public interface FilterOptions : ISurfaceInfo, IDisposable
{
	bool IsLooping { get; }

	bool IsClosed { get; }

	float Tension { get; }

	int PointCount { get; }

	bool IsDirty { get; }

	int Version { get; }

	NativeArray<BoneTransform> GetNativeCurvePoints();
}
