using Unity.Entities;

/// <summary>
/// The dynamic type handle of one component type, made for a world's EntityManager.
/// </summary>
public sealed class ComponentHandleCache
{
	public readonly ComponentType Type;

	public readonly DynamicComponentTypeHandle Handle;

	public ComponentHandleCache(EntityManager manager, ComponentType type)
	{
		Type = type;
		Handle = manager.GetDynamicComponentTypeHandle(type);
	}
}
