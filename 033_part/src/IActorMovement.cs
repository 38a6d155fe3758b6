/*
 * Contract for resetting an actor handle and testing whether that actor is attached to a given
 * Unity Transform.
 */
using Il2CppDummyDll;
using UnityEngine;

[Token(Token = "0x200006C")]
[AttributeAttribute(Name = "PPDINNBPCDB", RVA = "0x26280", Offset = "0x25680")]
public interface IActorMovement
{
    [Token(Token = "0x6000354")]
    void ResetActor(EntityHandle2 actor);

    [Token(Token = "0x6000355")]
    bool IsActorAttachedTo(EntityHandle2 actor, Transform parent);
}
