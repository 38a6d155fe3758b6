using Unity.Entities;
using Unity.Mathematics;

/// <summary>
/// What a spline's mesh is built from: its point count, its length along the points, and the
/// bounds of its points (each point's box is its scale).
/// </summary>
public struct SplineMeshData : IComponentData
{
	public int PointCount;

	public float Length;

	public float3 BoundsMin;

	public float3 BoundsMax;
}
