/*
 * Unity ECS component storing one physics collision detection mode per entity.
 */
using Unity.Entities;
using UnityEngine;

public struct CollisionModeComponent : IComponentData
{
	public CollisionDetectionMode CollisionMode;
}
