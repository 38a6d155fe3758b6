/*
 * Binds three LookAtData members to typed fields: target to TargetHandle, isRunning to IsEnabled
 * and speed to Weight, each keyed by a descriptor named after the data member rather than the
 * field. The constructor gathers the three fields into the array Dependencies returns, and
 * CreateComponent pairs an entity with this binding as a LookAtLinkComponent.
 */
using Unity.Entities;
using Unity.Mathematics;
using Unity.Collections;
using System.Runtime.CompilerServices;
using BelriTro.ObjectModel.Protobufs.Runtime;
using BelriTro.ObjectModel.Entities.Runtime;
using BelriTro.CodeGen.Attributes;

[GeneratedBinding]
public class LookAtBinding : ComponentConverterBase<LookAtLinkComponent, BelriTro.Components.LookAtData>
{
    public readonly ComponentField<Entity> TargetHandle;
    public readonly ComponentField<bool> IsEnabled;
    public readonly ComponentField<float> Weight;

    private readonly ChildBufferElement[] _cachedProperties;

    public LookAtBinding()
    {
        TargetHandle = new ComponentField<Entity>(LookAtBindingKeys.TargetHandleKey);
        IsEnabled = new ComponentField<bool>(LookAtBindingKeys.IsEnabledKey);
        Weight = new ComponentField<float>(LookAtBindingKeys.WeightKey);
        // Array order is TargetHandle, IsEnabled, Weight; it is built once, so every read of
        // Dependencies yields this same array.
        _cachedProperties = new ChildBufferElement[] { TargetHandle, IsEnabled, Weight };
    }

    protected override ChildBufferElement[] Dependencies => _cachedProperties;

    protected override LookAtLinkComponent CreateComponent(Entity entity)
    {
        return new LookAtLinkComponent(
            entity,
            this
        );
    }

    public static class LookAtBindingKeys
    {
        public static readonly FieldDescriptor<Entity> TargetHandleKey;
        public static readonly FieldDescriptor<bool> IsEnabledKey;
        public static readonly FieldDescriptor<float> WeightKey;

        static LookAtBindingKeys()
        {
            // Each key comes from nameof on a LookAtData member, so renaming a data member changes
            // its key without touching the field names here.
            TargetHandleKey = new FieldDescriptor<Entity>(nameof(BelriTro.Components.LookAtData.target));
            IsEnabledKey = new FieldDescriptor<bool>(nameof(BelriTro.Components.LookAtData.isRunning));
            WeightKey = new FieldDescriptor<float>(nameof(BelriTro.Components.LookAtData.speed));
        }
    }
}
