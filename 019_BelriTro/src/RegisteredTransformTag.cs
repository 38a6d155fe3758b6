using Unity.Entities;

/// <summary>
/// Marks an entity whose Transform holds a TransformBatch slot.
/// </summary>
public struct RegisteredTransformTag : IComponentData
{
}
