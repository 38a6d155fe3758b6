using Unity.Entities;

/// <summary>
/// A cached parent link.
/// </summary>
public struct ParentComponent : IComponentData
{
	public Entity Parent;
}
