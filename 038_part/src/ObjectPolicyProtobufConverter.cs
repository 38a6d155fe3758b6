using System;
using BelriTro.CodeGen.Attributes;

/// <summary>
/// Maps the DEPRECATED_ObjectPolicyV1Data component to and from network bytes, keeping the type
/// name as it stands.
/// </summary>
[GeneratedSerializer]
public class ObjectPolicyProtobufConverter : ComponentSerializerBase<BelriTro.Components.DEPRECATED_ObjectPolicyV1Data>
{
    public override BelriTro.Components.DEPRECATED_ObjectPolicyV1Data DefaultValue => default(BelriTro.Components.DEPRECATED_ObjectPolicyV1Data);

    protected override int TypeId => 0;

    /// <summary>
    /// Always returns false and sets bytes to an empty span, whatever values holds.
    /// </summary>
    protected override bool TryDeserialize(ReadOnlySpan<BelriTro.Components.DEPRECATED_ObjectPolicyV1Data> values, SerializationContext context, out ReadOnlySpan<byte> bytes)
    {
        bytes = default(ReadOnlySpan<byte>);
        return false;
    }

    /// <summary>
    /// Always returns false and leaves the values span untouched at every index.
    /// </summary>
    protected override bool TrySerialize(int index, Span<BelriTro.Components.DEPRECATED_ObjectPolicyV1Data> values, in ReadOnlySpan<byte> bytes)
    {
        return false;
    }
}
