using System;
using Unity.Entities;

/// <summary>
/// Marks a config entity: it holds a value of ComponentType for the entity it is placed under.
/// </summary>
public struct ComponentConfig
{
	public Type ComponentType;

	public string Label;

	public Entity Owner;
}
