/*
 * Holds a type and a name like ComponentKey, tagged with T, which is never stored.
 */
using System;

public struct ComponentKeyOf<T>
{
	public readonly Type ComponentType;

	public readonly string Name;

	public ComponentKeyOf(Type componentType, string name)
	{
		ComponentType = componentType;
		Name = name;
	}

	/// <summary>
	/// Copies both fields into an untyped ComponentKey, dropping T.
	/// </summary>
	public static ComponentKey ToComponentKey(ComponentKeyOf<T> key)
	{
		return new ComponentKey(key.ComponentType, key.Name);
	}
}
