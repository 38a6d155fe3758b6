using System;
using Unity.Entities;

/// <summary>
/// The object model's handle of an entity; the registry maps it to a LocalId and back.
/// </summary>
public readonly struct EntityHandle2 : IEquatable<EntityHandle2>
{
	public readonly Entity Entity;

	public EntityHandle2(Entity entity)
	{
		Entity = entity;
	}

	public bool Equals(EntityHandle2 other) => Entity == other.Entity;

	public override bool Equals(object obj) => obj is EntityHandle2 other && Equals(other);

	public override int GetHashCode() => Entity.GetHashCode();
}
