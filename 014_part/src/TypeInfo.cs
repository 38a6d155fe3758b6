using System;
using System.Collections.Generic;
using Unity.Entities;

/// <summary>
/// A component type and the type entity that stands for it in read and write sets; each type gets
/// the next free index the first time it is asked for.
/// </summary>
public readonly struct TypeInfo
{
	public readonly Type Type;

	public readonly Entity Entity;

	private TypeInfo(Type type, int index)
	{
		Type = type;
		Entity = new Entity { Index = index, Version = 1 };
	}

	/// <summary>How many types have an index so far; every index is below it.</summary>
	public static int Count
	{
		get
		{
			lock (indices)
			{
				return indices.Count;
			}
		}
	}

	public static TypeInfo Of<T>()
	{
		lock (indices)
		{
			if (!indices.TryGetValue(typeof(T), out int index))
			{
				index = indices.Count;
				indices.Add(typeof(T), index);
			}
			return new TypeInfo(typeof(T), index);
		}
	}

	private static readonly Dictionary<Type, int> indices = new Dictionary<Type, int>();
}
