/*
 * Pairs an entity with the GizmoBinding that created it; two values are equal only when they hold
 * the same entity and the very same binding instance.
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
public struct GizmoLinkComponent : IComponent
{
    public readonly GizmoBinding Binding;

    private readonly Entity entity;

    public override bool Equals(object obj)
    {
        if (ReferenceEquals(null, obj)) return false;
        return obj is GizmoLinkComponent other && entity.Equals(other.entity) && ReferenceEquals(Binding, other.Binding);
    }

    public override int GetHashCode()
    {
        // Hashing on the index alone stays consistent with Equals, since equal values share an
        // entity and therefore its index.
        return (int)entity.Index;
    }

    internal GizmoLinkComponent(Entity entity, GizmoBinding binding)
    {
        this.entity = entity;
        this.Binding = binding;
    }
}
