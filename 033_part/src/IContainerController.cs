/*
 * Contract for toggling collision layers and flags on actors, grouping actors, parenting
 * GameObjects and looking up colliders. ApplyCollisionLayer adds includeChildren and immediate
 * switches, while ApplyContainerFlags instead takes a ContainerEnumFlags value.
 */
using System.Collections.Generic;
using Il2CppDummyDll;
using UnityEngine;
using BelriTro.Components;

[Token(Token = "0x2000050")]
[AttributeAttribute(Name = "PPDINNBPCDB", RVA = "0x82700", Offset = "0x81B00")]
public interface IContainerController
{
    [Token(Token = "0x60002B9")]
    void ApplyContainerFlags(EntityHandle2 actor, ContainerCollisionLayerEnum layer, bool enabled, ContainerEnumFlags flags);

    [Token(Token = "0x60002BA")]
    void ApplyCollisionLayer(EntityHandle2 actor, ContainerCollisionLayerEnum layer, bool enabled, bool includeChildren, bool immediate);

    /// <summary>
    /// Builds an ActorGroup from a root handle and a caller-supplied list of member handles.
    /// </summary>
    [Token(Token = "0x60002BB")]
    ActorGroup CreateActorGroup(EntityHandle2 root, List<EntityHandle2> members);

    [Token(Token = "0x60002BC")]
    void AttachObject(GameObject parent, GameObject child);

    [Token(Token = "0x60002BD")]
    void DetachObject(GameObject child);

    [Token(Token = "0x60002BE")]
    T GetCollider<T>(GameObject gameObject)
    where T : Collider;

    [Token(Token = "0x60002BF")]
    void ReleaseCollider(Collider collider);

    [Token(Token = "0x60002C0")]
    GameObject FindObjectByName<T>(string name)
    where T : Collider;
}
