using Unity.Entities;

/// <summary>
/// An entity's slot in the TransformBatch; -1 when it holds none.
/// </summary>
public struct PoseInput : IComponentData
{
	public int Index;

	public PoseInput(int index)
	{
		Index = index;
	}
}
