using System;
using Unity.Entities;

/// <summary>
/// A component of one entity, as a ComponentMap key.
/// </summary>
public struct LocalComponentKey : IComponentKeyed, IEquatable<LocalComponentKey>
{
	public Entity Entity;

	public int TypeIndex;

	public bool Equals(LocalComponentKey other)
	{
		return Entity == other.Entity && TypeIndex == other.TypeIndex;
	}

	public override int GetHashCode()
	{
		return Entity.GetHashCode() * 31 + TypeIndex;
	}
}
