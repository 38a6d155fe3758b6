using System;
using BelriTro.CodeGen.Attributes;

/// <summary>
/// Maps ClampData to and from network bytes.
/// </summary>
[GeneratedSerializer]
public class ClampDataProtobufConverter : ComponentSerializerBase<BelriTro.Components.ClampData>
{
    public override BelriTro.Components.ClampData DefaultValue => default(BelriTro.Components.ClampData);

    protected override int TypeId => 0;

    /// <summary>
    /// Always reports failure and leaves bytes empty, whatever the span length or context.
    /// </summary>
    protected override bool TryDeserialize(ReadOnlySpan<BelriTro.Components.ClampData> values, SerializationContext context, out ReadOnlySpan<byte> bytes)
    {
        bytes = default(ReadOnlySpan<byte>);
        return false;
    }

    /// <summary>
    /// Always returns false and writes nothing into values at index.
    /// </summary>
    protected override bool TrySerialize(int index, Span<BelriTro.Components.ClampData> values, in ReadOnlySpan<byte> bytes)
    {
        return false;
    }
}
