using Unity.Burst;
using Unity.Collections;
using Unity.Entities;
using Unity.Jobs;

/// <summary>
/// Runs single-threaded in one job, so Output keeps the same order as Entities.
/// </summary>
[BurstCompile]
internal struct CollectComponentsJob<T> : IJob where T : struct, IComponentData
{
    [ReadOnly] public ComponentDataFromEntity<T> ComponentLookup;

    /// <summary>
    /// The entities found from the entity query.
    /// </summary>
    [ReadOnly] public NativeArray<Entity> Entities;

    /// <summary>
    /// The output data from execution.
    /// </summary>
    [WriteOnly] public NativeList<T> Output;

    /// <summary>
    /// Add this native array into the list.
    /// </summary>
    public void Execute() { for (var l = 0; l < Entities.Length; l++) Output.Add(ComponentLookup[Entities[l]]); }
}
