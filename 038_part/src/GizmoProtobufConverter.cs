using System;
using BelriTro.CodeGen.Attributes;

/// <summary>
/// Maps GizmoData to and from network bytes.
/// </summary>
[GeneratedSerializer]
public class GizmoProtobufConverter : ComponentSerializerBase<BelriTro.Components.GizmoData>
{
    public override BelriTro.Components.GizmoData DefaultValue => default(BelriTro.Components.GizmoData);

    protected override int TypeId => 0;

    /// <summary>
    /// Always returns false with empty bytes, for any input, including an empty span.
    /// </summary>
    protected override bool TryDeserialize(ReadOnlySpan<BelriTro.Components.GizmoData> values, SerializationContext context, out ReadOnlySpan<byte> bytes)
    {
        bytes = default(ReadOnlySpan<byte>);
        return false;
    }

    /// <summary>
    /// Always returns false and leaves values unchanged.
    /// </summary>
    protected override bool TrySerialize(int index, Span<BelriTro.Components.GizmoData> values, in ReadOnlySpan<byte> bytes)
    {
        return false;
    }
}
