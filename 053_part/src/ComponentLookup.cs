using Unity.Entities;

/// <summary>
/// The value store of one component type by entity.
/// </summary>
public class ComponentLookup<T> : ValueStore<Entity, T>, IComponentLookup<T> where T : struct
{
	public ComponentLookup(string name) : base(name)
	{
	}
}
