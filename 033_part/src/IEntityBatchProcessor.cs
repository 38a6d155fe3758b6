/*
 * Contract that receives a batch of ECS entities, a start and an end point, and an array of
 * PositionScale values, all passed by readonly reference.
 */
using Il2CppDummyDll;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;

[Token(Token = "0x2000009")]
[AttributeAttribute(Name = "PPDINNBPCDB", RVA = "0x82700", Offset = "0x81B00")]
public interface IEntityBatchProcessor
{
    [Token(Token = "0x600001D")]
    void ProcessEntityBatch(
        in NativeArray<Entity> entities,
        in float3 start,
        in float3 end,
        in NativeArray<PositionScale> positionScales);
}
