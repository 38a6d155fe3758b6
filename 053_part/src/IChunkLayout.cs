/*
 * Describes chunk storage: chunk and entity counts, element and component types, and each entity's
 * (index, version) location, which can be read or set.
 */
using System;
using Unity.Entities;

public interface IChunkLayout {
    int ChunkCount { get; }

    int EntityCapacity { get; }

    Type ElementType { get; }

    ComponentType[] ComponentTypes { get; }

    (uint index, uint version) GetEntityLocation(Entity entity);

    bool TrySetEntityLocation(Entity entity, (uint index, uint version) key);
}
