/*
 * Contract that queries entities using start and end points and a radius, returning a NativeArray
 * made with the caller's Allocator; check the returned bool first.
 */
using Il2CppDummyDll;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;

[Token(Token = "0x2000002")]
[AttributeAttribute(Name = "PPDINNBPCDB", RVA = "0x82700", Offset = "0x81B00")]
public interface IEntityQuery
{
    [Token(Token = "0x6000001")]
    bool TryQueryEntities(
        in float3 start,
        in float3 end,
        float radius,
        Allocator allocator,
        out NativeArray<Entity> entities);
}
