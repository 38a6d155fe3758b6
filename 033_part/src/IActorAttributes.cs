/*
 * Declares a contract that exposes a read-only HasAuthority flag and can apply defaults or on/off
 * flags to an actor handle.
 */
using Il2CppDummyDll;

[Token(Token = "0x200005F")]
[AttributeAttribute(Name = "PPDINNBPCDB", RVA = "0x82700", Offset = "0x81B00")]
public interface IActorAttributes
{
    [Token(Token = "0x170000D8")]
    bool HasAuthority { [Token(Token = "0x60002F0")] get; }

    [Token(Token = "0x60002F1")]
    void ApplyActorDefaults(EntityHandle2 actor);

    [Token(Token = "0x60002F2")]
    void SetActorFlags(EntityHandle2 actor, bool enabled, bool includeChildren, bool force);
}
