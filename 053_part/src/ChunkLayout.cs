using System;
using System.Collections.Generic;
using Unity.Entities;

/// <summary>
/// The layout of one kind of chunk: its component types, how many entities a chunk holds, and where
/// each entity sits (an index and a version).
/// </summary>
public sealed class ChunkLayout : IChunkLayout
{
	public ChunkLayout(Type elementType, int entityCapacity, params ComponentType[] componentTypes)
	{
		ElementType = elementType;
		EntityCapacity = entityCapacity;
		ComponentTypes = componentTypes;
	}

	/// <summary>The chunks needed for the entities placed so far.</summary>
	public int ChunkCount => (locations.Count + EntityCapacity - 1) / EntityCapacity;

	public int EntityCapacity { get; }

	public Type ElementType { get; }

	public ComponentType[] ComponentTypes { get; }

	public (uint index, uint version) GetEntityLocation(Entity entity)
	{
		return locations.TryGetValue(entity, out (uint index, uint version) key) ? key : default;
	}

	/// <summary>
	/// Returns false when the entity already sits there.
	/// </summary>
	public bool TrySetEntityLocation(Entity entity, (uint index, uint version) key)
	{
		if (locations.TryGetValue(entity, out (uint index, uint version) current) && current == key)
		{
			return false;
		}
		locations[entity] = key;
		return true;
	}

	private readonly Dictionary<Entity, (uint index, uint version)> locations = new Dictionary<Entity, (uint index, uint version)>();
}
