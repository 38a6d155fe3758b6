/*
 * Dynamic buffer element holding one target Entity, which is exposed as
 * IEntityBufferElement.Entity and used for equality. As a system state buffer, it stays on an
 * entity after destruction until removed.
 */
using System;
using Unity.Entities;

[InternalBufferCapacity(8)]
public struct EntityBufferElement : ISystemStateBufferElementData, IBufferElementData, IEquatable<EntityBufferElement>, IEntityBufferElement
{
    public Entity Target;

    Entity IEntityBufferElement.Entity
    {
        get
        {
            return Target;
        }
        set
        {
            Target = value;
        }
    }

    public bool Equals(EntityBufferElement other)
    {
        return Target.Equals(other.Target);
    }
}
