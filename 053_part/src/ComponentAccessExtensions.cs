using Unity.Entities;

/// <summary>
/// Component helpers keyed by Entity; T must be a struct, so values come back as copies.
/// </summary>
public static class ComponentAccessExtensions
{
	public static T GetComponentOr<T>(this IComponentLookup<T> lookup, Entity entity, T defaultValue = default(T)) where T : struct
	{
		return lookup.TryGetValue(entity, out T value) ? value : defaultValue;
	}

	public static T GetComponent<T>(this IKeyedStore<Entity> store, Entity entity) where T : struct
	{
		return store.GetValue<Entity, T>(entity);
	}

	/// <summary>
	/// Whether the entity has a component of type T; the value only names the type.
	/// </summary>
	public static bool HasComponent<T>(this IKeyedStore<Entity> store, Entity entity, in T value) where T : struct
	{
		return store.TryGetValue(entity, out T _);
	}
}
