/*
 * Contract for instantiating and destroying GameObjects tied to an entity and for fetching or
 * releasing their colliders; the generic lookups accept only Collider subclasses.
 */
using Il2CppDummyDll;
using UnityEngine;
using BelriTro.ObjectModel;

[Token(Token = "0x2000019")]
[AttributeAttribute(Name = "PPDINNBPCDB", RVA = "0x82700", Offset = "0x81B00")]
public interface ICollisionSpawner
{
    /// <summary>
    /// Try pattern: read the out collider only when this returns true.
    /// </summary>
    [Token(Token = "0x60000A3")]
    bool TryGetCollider(EntityHandle2 entity, out Collider collider);

    [Token(Token = "0x60000A5")]
    void DestroyInstance(GameObject instance);

    [Token(Token = "0x60000A7")]
    void ReleaseCollider(Collider collider);

    [Token(Token = "0x60000A4")]
    GameObject InstantiateObject(EntityHandle2 entity, GameObject prefab, Vector3 position, Quaternion rotation);

    [Token(Token = "0x60000A6")]
    TCollider GetCollider<TCollider>(GameObject gameObject)
    where TCollider : Collider;

    [Token(Token = "0x60000A8")]
    GameObject FindInstanceByName<TCollider>(string name)
    where TCollider : Collider;
}
