using System;
using BelriTro.CodeGen.Attributes;

/// <summary>
/// Maps LocalUniformScaleData to and from network bytes.
/// </summary>
[GeneratedSerializer]
public class LocalUniformScaleProtobufConverter : ComponentSerializerBase<BelriTro.Components.LocalUniformScaleData>
{
    public override BelriTro.Components.LocalUniformScaleData DefaultValue => default(BelriTro.Components.LocalUniformScaleData);

    protected override int TypeId => 0;

    /// <summary>
    /// Always returns false with empty bytes, including for an empty span or any context.
    /// </summary>
    protected override bool TryDeserialize(ReadOnlySpan<BelriTro.Components.LocalUniformScaleData> values, SerializationContext context, out ReadOnlySpan<byte> bytes)
    {
        bytes = default(ReadOnlySpan<byte>);
        return false;
    }

    /// <summary>
    /// Always returns false, and nothing is written into values at index.
    /// </summary>
    protected override bool TrySerialize(int index, Span<BelriTro.Components.LocalUniformScaleData> values, in ReadOnlySpan<byte> bytes)
    {
        return false;
    }
}
