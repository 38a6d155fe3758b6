/*
 * Contract for registering an Entity with an implementer and unregistering it again.
 */
using Il2CppDummyDll;
using Unity.Entities;

[Token(Token = "0x2000046")]
[AttributeAttribute(Name = "PPDINNBPCDB", RVA = "0x82700", Offset = "0x81B00")]
public interface IEntityLifecycle
{
    [Token(Token = "0x600026B")]
    void RegisterEntity(Entity entity);

    [Token(Token = "0x600026C")]
    void UnregisterEntity(Entity entity);
}
