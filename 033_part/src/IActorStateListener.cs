/*
 * Callback contract for changes to an actor's active flag, visible flag or integer level, each
 * call passing the actor handle and a value.
 */
using Il2CppDummyDll;

[Token(Token = "0x200000A")]
[AttributeAttribute(Name = "PPDINNBPCDB", RVA = "0x82700", Offset = "0x81B00")]
public interface IActorStateListener
{
    [Token(Token = "0x600001E")]
    void OnActorActiveChanged(EntityHandle2 actor, bool value);

    [Token(Token = "0x600001F")]
    void OnActorVisibleChanged(EntityHandle2 actor, bool value);

    [Token(Token = "0x6000020")]
    void OnActorLevelChanged(EntityHandle2 actor, int value);
}
