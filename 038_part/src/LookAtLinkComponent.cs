/*
 * Pairs an entity with the LookAtBinding that created it; Equals needs both the same entity and
 * the same binding instance, since ReferenceEquals compares the binding by identity, not content.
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
public struct LookAtLinkComponent : IComponent
{
    public readonly LookAtBinding Binding;

    private readonly Entity entity;

    public override bool Equals(object obj)
    {
        // A null argument is rejected here; a boxed value of any other type fails the pattern
        // check below.
        if (ReferenceEquals(null, obj)) return false;
        return obj is LookAtLinkComponent other && entity.Equals(other.entity) && ReferenceEquals(Binding, other.Binding);
    }

    public override int GetHashCode()
    {
        return (int)entity.Index;
    }

    internal LookAtLinkComponent(Entity entity, LookAtBinding binding)
    {
        this.entity = entity;
        this.Binding = binding;
    }
}
