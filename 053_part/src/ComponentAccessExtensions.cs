using Unity.Entities;

/// <summary>
/// Component helpers keyed by Entity; T must be a struct, so values come back as copies.
/// </summary>
public static class ComponentAccessExtensions
{
	public static T GetComponentOr<T>(this IComponentLookup<T> lookup, Entity entity, T defaultValue = default(T)) where T : struct
	{
		return default(T);
	}

	public static T GetComponent<T>(this IKeyedStore<Entity> store, Entity entity) where T : struct
	{
		return default(T);
	}

	public static bool HasComponent<T>(this IKeyedStore<Entity> store, Entity entity, in T value) where T : struct
	{
		return false;
	}
}
