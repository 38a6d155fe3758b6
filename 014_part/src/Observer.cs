using System;
using Unity.Entities;

/// <summary>
/// The world's record of one component value of one entity; setting the value swaps in a new
/// observer, so listeners see the one before and the one after.
/// </summary>
public sealed class Observer
{
	public readonly Entity Entity;

	public readonly Type ComponentType;

	public readonly object Value;

	public Observer(Entity entity, Type componentType, object value)
	{
		Entity = entity;
		ComponentType = componentType;
		Value = value;
	}
}
