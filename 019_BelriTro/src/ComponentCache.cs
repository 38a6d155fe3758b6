using System.Collections.Generic;
using Unity.Entities;

/// <summary>
/// The last value of one component type for each entity, and which entities changed since the
/// dirty flags were cleared.
/// </summary>
public struct ComponentCache<T> where T : struct, IComponentData
{
	private Dictionary<Entity, T> values;

	private HashSet<Entity> dirty;

	public bool IsCreated => values != null;

	public IReadOnlyCollection<Entity> Dirty => dirty;

	public static ComponentCache<T> Create()
	{
		return new ComponentCache<T> { values = new Dictionary<Entity, T>(), dirty = new HashSet<Entity>() };
	}

	public void Set(Entity entity, T value)
	{
		values[entity] = value;
		dirty.Add(entity);
	}

	public bool TryGet(Entity entity, out T value)
	{
		return values.TryGetValue(entity, out value);
	}

	public void ClearDirty()
	{
		dirty.Clear();
	}

	public void Dispose()
	{
		values = null;
		dirty = null;
	}
}
