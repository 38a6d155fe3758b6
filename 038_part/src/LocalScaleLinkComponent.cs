/*
 * Pairs an entity with the LocalUniformScaleBinding that created it, and counts two values equal
 * only when both the entity and the binding reference match.
 */
using System;
using System.Buffers;
using BelriTro.ObjectModel.Entities.Runtime;
using BelriTro.ObjectModel.Protobufs.Runtime;
using Unity.Entities;
using Unity.Collections;
using Unity.Mathematics;
using BelriTro.CodeGen.Attributes;
using BelriTro.Components;

[GeneratedComponent]
public struct LocalScaleLinkComponent : IComponent
{
    public readonly LocalUniformScaleBinding Binding;

    private readonly Entity entity;

    public override bool Equals(object obj)
    {
        if (ReferenceEquals(null, obj)) return false;
        return obj is LocalScaleLinkComponent other && entity.Equals(other.entity) && ReferenceEquals(Binding, other.Binding);
    }

    public override int GetHashCode()
    {
        // The cast keeps entity.Index as the hash; values that differ only in their binding share
        // a hash but still compare unequal.
        return (int)entity.Index;
    }

    internal LocalScaleLinkComponent(Entity entity, LocalUniformScaleBinding binding)
    {
        this.entity = entity;
        this.Binding = binding;
    }
}
