using System;
using System.Collections.Generic;
using Unity.Entities;

/// <summary>
/// The game's own entity store: entities by index, one value per component type on each, and the
/// listeners told when a value is set. Not Unity.Entities.World.
/// </summary>
public sealed class World
{
	public int EntityCount => entities.Count;

	public Entity CreateEntity()
	{
		Entity entity = new Entity { Index = entities.Count, Version = 1 };
		entities.Add(entity);
		return entity;
	}

	public Entity GetEntity(int index)
	{
		return entities[index];
	}

	public bool HasComponent<T>(Entity entity) where T : struct
	{
		return values.ContainsKey((entity, typeof(T)));
	}

	/// <summary>
	/// Reads the component of type T of the entity; default when it has none.
	/// </summary>
	public T GetComponent<T>(Entity entity) where T : struct
	{
		return values.TryGetValue((entity, typeof(T)), out Observer observer) ? (T)observer.Value : default(T);
	}

	public void SetComponent<T>(Entity entity, T value) where T : struct
	{
		values.TryGetValue((entity, typeof(T)), out Observer previous);
		Observer current = new Observer(entity, typeof(T), value);
		values[(entity, typeof(T))] = current;
		listeners.TryGetValue((entity, typeof(T)), out Listener listener);
		listener?.Invoke(new Sender(entity), previous == null ? EventKind.Added : EventKind.Changed, previous, current);
	}

	public void AddListener(Entity entity, Type componentType, Listener listener)
	{
		listeners.TryGetValue((entity, componentType), out Listener existing);
		listeners[(entity, componentType)] = existing + listener;
	}

	public void RemoveListener(Entity entity, Type componentType, Listener listener)
	{
		if (listeners.TryGetValue((entity, componentType), out Listener existing))
		{
			listeners[(entity, componentType)] = existing - listener;
		}
	}

	private readonly List<Entity> entities = new List<Entity>();

	private readonly Dictionary<(Entity, Type), Observer> values = new Dictionary<(Entity, Type), Observer>();

	private readonly Dictionary<(Entity, Type), Listener> listeners = new Dictionary<(Entity, Type), Listener>();
}
