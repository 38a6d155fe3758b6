using Unity.Entities;

/// <summary>
/// Asks for an entity's Transform to be tracked (given a TransformBatch slot).
/// </summary>
public struct TransformTrackingTag : IComponentData
{
}
