using System;

/// <summary>
/// A component type an accessor needs on the entities it reads.
/// </summary>
public readonly struct TypeRequirement
{
	public readonly Type Type;

	public TypeRequirement(Type type)
	{
		Type = type;
	}
}
