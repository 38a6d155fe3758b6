using System;
using Unity.Entities;

/// <summary>
/// A spline point entity, as the key of its collider.
/// </summary>
public readonly struct SplinePoint : IEquatable<SplinePoint>
{
	public readonly Entity Entity;

	public SplinePoint(Entity entity)
	{
		Entity = entity;
	}

	public bool Equals(SplinePoint other)
	{
		return Entity == other.Entity;
	}

	public override bool Equals(object obj)
	{
		return obj is SplinePoint other && Equals(other);
	}

	public override int GetHashCode()
	{
		return Entity.GetHashCode();
	}
}
