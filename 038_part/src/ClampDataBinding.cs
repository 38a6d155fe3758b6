/*
 * Binds the ClampData component's target and isClamped members to two typed fields, EntityHandle
 * and IsEnabled, each keyed by a descriptor built from that member's name. The constructor
 * collects both fields into one array that Dependencies hands back, and CreateComponent wraps an
 * entity together with this binding in an EntityBoundComponent.
 */
using Unity.Entities;
using Unity.Mathematics;
using Unity.Collections;
using System.Runtime.CompilerServices;
using BelriTro.ObjectModel.Protobufs.Runtime;
using BelriTro.ObjectModel.Entities.Runtime;
using BelriTro.CodeGen.Attributes;

[GeneratedBinding]
public class ClampDataBinding : ComponentConverterBase<EntityBoundComponent, BelriTro.Components.ClampData>
{
    public readonly ComponentField<Entity> EntityHandle;
    public readonly ComponentField<bool> IsEnabled;

    private readonly ChildBufferElement[] _cachedProperties;

    public ClampDataBinding()
    {
        EntityHandle = new ComponentField<Entity>(ClampDataBindingKeys.EntityHandleKey);
        IsEnabled = new ComponentField<bool>(ClampDataBindingKeys.IsEnabledKey);
        // Array order follows the constructor, EntityHandle then IsEnabled; the array is built
        // once, so each read of Dependencies returns this same instance without allocating.
        _cachedProperties = new ChildBufferElement[] { EntityHandle, IsEnabled };
    }

    protected override ChildBufferElement[] Dependencies => _cachedProperties;

    protected override EntityBoundComponent CreateComponent(Entity entity)
    {
        return new EntityBoundComponent(
            entity,
            this
        );
    }

    public static class ClampDataBindingKeys
    {
        public static readonly FieldDescriptor<Entity> EntityHandleKey;
        public static readonly FieldDescriptor<bool> IsEnabledKey;

        static ClampDataBindingKeys()
        {
            EntityHandleKey = new FieldDescriptor<Entity>(nameof(BelriTro.Components.ClampData.target));
            IsEnabledKey = new FieldDescriptor<bool>(nameof(BelriTro.Components.ClampData.isClamped));
        }
    }
}
