/*
 * Binds LocalUniformScaleData's localUniformScale member to one float field, Scale, keyed by a
 * descriptor named after that member. The field sits in the array Dependencies returns, and
 * CreateComponent wraps an entity with this binding in a LocalScaleLinkComponent.
 */
using Unity.Entities;
using Unity.Mathematics;
using Unity.Collections;
using System.Runtime.CompilerServices;
using BelriTro.ObjectModel.Protobufs.Runtime;
using BelriTro.ObjectModel.Entities.Runtime;
using BelriTro.CodeGen.Attributes;

[GeneratedBinding]
public class LocalUniformScaleBinding : ComponentConverterBase<LocalScaleLinkComponent, BelriTro.Components.LocalUniformScaleData>
{
    public readonly ComponentField<float> Scale;

    private readonly ChildBufferElement[] _cachedProperties;

    public LocalUniformScaleBinding()
    {
        Scale = new ComponentField<float>(LocalUniformScaleBindingKeys.ScaleKey);
        _cachedProperties = new ChildBufferElement[] { Scale };
    }

    protected override ChildBufferElement[] Dependencies => _cachedProperties;

    protected override LocalScaleLinkComponent CreateComponent(Entity entity)
    {
        return new LocalScaleLinkComponent(
            entity,
            this
        );
    }

    public static class LocalUniformScaleBindingKeys
    {
        public static readonly FieldDescriptor<float> ScaleKey;

        /// <summary>
        /// The static constructor runs once, before the first access to ScaleKey, such as the one
        /// in the LocalUniformScaleBinding constructor.
        /// </summary>
        static LocalUniformScaleBindingKeys()
        {
            ScaleKey = new FieldDescriptor<float>(nameof(BelriTro.Components.LocalUniformScaleData.localUniformScale));
        }
    }
}
