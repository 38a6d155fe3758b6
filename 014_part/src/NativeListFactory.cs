/*
 * Gathers the world positions of config entities owned by a given root, for the scheduler's match
 * list.
 */
using Unity.Collections;
using Unity.Entities;
using UnityEngine;

internal struct NativeListFactory
{
	public static NativeList<int> CreateIndexList(World world, EntityRef root)
	{
		// Temp allocation; the caller owns it and disposes it.
		NativeList<int> indices = new NativeList<int>(Allocator.Temp);
		for (int i = 0; i < world.EntityCount; i++)
		{
			Entity entity = world.GetEntity(i);
			// The && keeps GetComponent from running on entities without ComponentConfig.
			if (IsConfigEntity(entity, world) && world.GetComponent<ComponentConfig>(entity).Owner == root.Entity)
			{
				// Stores the loop position, not the entity's own index.
				indices.Add(i);
			}
		}
		return indices;
	}

	private static bool IsConfigEntity(Entity entity, World world)
	{
		return world.HasComponent<ComponentConfig>(entity);
	}
}
