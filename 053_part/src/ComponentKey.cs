/*
 * Holds a component type and a name, both fixed at construction.
 */
using System;

public struct ComponentKey
{
	public readonly Type ComponentType;

	public readonly string Name;

	public ComponentKey(Type componentType, string name)
	{
		ComponentType = componentType;
		Name = name;
	}
}
