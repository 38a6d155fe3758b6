/*
 * Binds GizmoData's gizmoType member to one typed field, TypeHandle, keyed by a descriptor named
 * after that member. The constructor puts the field in the array Dependencies returns, and
 * CreateComponent pairs an entity with this binding as a GizmoLinkComponent.
 */
using Unity.Entities;
using Unity.Mathematics;
using Unity.Collections;
using System.Runtime.CompilerServices;
using BelriTro.ObjectModel.Protobufs.Runtime;
using BelriTro.ObjectModel.Entities.Runtime;
using BelriTro.CodeGen.Attributes;

[GeneratedBinding]
public class GizmoBinding : ComponentConverterBase<GizmoLinkComponent, BelriTro.Components.GizmoData>
{
    public readonly ComponentField<BelriTro.Components.GizmoType> TypeHandle;

    private readonly ChildBufferElement[] _cachedProperties;

    public GizmoBinding()
    {
        TypeHandle = new ComponentField<BelriTro.Components.GizmoType>(GizmoBindingKeys.TypeHandleKey);
        _cachedProperties = new ChildBufferElement[] { TypeHandle };
    }

    protected override ChildBufferElement[] Dependencies => _cachedProperties;

    protected override GizmoLinkComponent CreateComponent(Entity entity)
    {
        return new GizmoLinkComponent(
            entity,
            this
        );
    }

    public static class GizmoBindingKeys
    {
        public static readonly FieldDescriptor<BelriTro.Components.GizmoType> TypeHandleKey;

        static GizmoBindingKeys()
        {
            // nameof ties the key to the member's name, so renaming gizmoType in GizmoData changes
            // the key string with it.
            TypeHandleKey = new FieldDescriptor<BelriTro.Components.GizmoType>(nameof(BelriTro.Components.GizmoData.gizmoType));
        }
    }
}
