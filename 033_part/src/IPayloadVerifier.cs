/*
 * Contract for storing and reading signed byte payloads keyed by a PackedHandle and Priority, and
 * for checking a key or signature for that pair. ReadSignedPayload fills caller-provided spans and
 * reports success as a bool.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x200008D")]
[AttributeAttribute(Name = "PPDINNBPCDB", RVA = "0x26280", Offset = "0x25680")]
public interface IPayloadVerifier
{
    [Token(Token = "0x6000426")]
    void WriteSignedPayload(PackedHandle handle, Priority priority, ReadOnlySpan<byte> payload, ReadOnlySpan<byte> signature);

    [Token(Token = "0x6000427")]
    bool VerifyKey(PackedHandle handle, Priority priority);

    [Token(Token = "0x6000428")]
    bool VerifySignature(PackedHandle handle, Priority priority, ReadOnlySpan<byte> signature);

    [Token(Token = "0x6000429")]
    bool ReadSignedPayload(PackedHandle handle, Priority priority, Span<byte> payload, Span<byte> signature);
}
