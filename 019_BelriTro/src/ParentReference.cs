using Unity.Entities;

/// <summary>
/// A parent as a parent change sees it.
/// </summary>
public struct ParentReference
{
	public Entity Parent;
}
