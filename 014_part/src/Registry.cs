using System;
using System.Collections.Generic;

/// <summary>
/// One shared handler instance per handler type.
/// </summary>
internal sealed class Registry
{
	public bool TryGet(Type type, out object instance)
	{
		lock (instances)
		{
			return instances.TryGetValue(type, out instance);
		}
	}

	public void Add(Type type, object instance)
	{
		lock (instances)
		{
			instances[type] = instance;
		}
	}

	private readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();
}
