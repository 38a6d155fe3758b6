/*
 * Burst-compiled job that records, in a command buffer, adding one component type to every listed
 * entity.
 */
using Unity.Burst;
using Unity.Collections;
using Unity.Entities;
using Unity.Jobs;

[BurstCompile]
internal struct CopyCommandsJob : IJob
{
    [ReadOnly] public NativeArray<Entity> Entities;

    public EntityCommandBuffer CommandBuffer;

    public ComponentType ComponentType;

    /// <summary>
    /// The components are added only when the buffer is played back, not during Execute.
    /// </summary>
    public void Execute()
    { foreach (var entity in Entities) CommandBuffer.AddComponent(entity, ComponentType); }
}
