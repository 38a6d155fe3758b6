/*
 * Contract for a simulation that reports actor contacts through events and answers queries about
 * actor hierarchy, pose, scale and weight. The collided, separated and removed events pass
 * EntityHandle2 values, while the triggered event carries three handles. Getters that can fail use
 * the Try pattern, so callers should check the returned bool before reading the out transform or
 * weight.
 */
using System;
using System.Collections.Generic;
using Il2CppDummyDll;
using UnityEngine;
using Unity.Mathematics;
using BelriTro.ObjectModel;

[Token(Token = "0x2000007")]
[AttributeAttribute(Name = "PPDINNBPCDB", RVA = "0x82700", Offset = "0x81B00")]
public interface IActorSimulation
{
    [Token(Token = "0x14000001")]
    event Action<EntityHandle2, EntityHandle2> OnActorsCollided;

    [Token(Token = "0x14000002")]
    event Action<EntityHandle2, EntityHandle2> OnActorsSeparated;

    [Token(Token = "0x14000003")]
    event Action<EntityHandle2, EntityHandle2, EntityHandle2> OnActorsTriggered;

    [Token(Token = "0x14000004")]
    event Action<EntityHandle2> OnActorRemoved;

    /// <summary>
    /// Readable and writable delegate that produces ObjectHandle3 values; the interface itself does
    /// not say when it is invoked.
    /// </summary>
    [Token(Token = "0x17000002")]
    Func<ObjectHandle3> TemplateFactory { [Token(Token = "0x600000F")] get; [Token(Token = "0x6000010")] set; }

    [Token(Token = "0x6000011")]
    Color GetActorColor(EntityHandle2 actor, int index);

    /// <summary>
    /// Takes an index alongside the actor, so one actor can yield several colors or positions
    /// chosen by that index.
    /// </summary>
    [Token(Token = "0x6000012")]
    float3 GetActorPosition(EntityHandle2 actor, int index);

    [Token(Token = "0x6000013")]
    bool AreActorsLinked(EntityHandle2 actor, EntityHandle2 other);

    [Token(Token = "0x6000014")]
    EntityHandle2 GetActorParent(EntityHandle2 actor);

    [Token(Token = "0x6000015")]
    IEnumerable<EntityHandle2> GetActorChildren(EntityHandle2 actor);

    [Token(Token = "0x6000016")]
    EntityHandle2 GetActorRoot(EntityHandle2 actor);

    [Token(Token = "0x6000017")]
    void SetActorPose(EntityHandle2 actor, Vector3 position, Quaternion rotation);

    [Token(Token = "0x6000018")]
    void SetActorScale(EntityHandle2 actor, float scale);

    [Token(Token = "0x6000019")]
    bool TryGetActorTransform(EntityHandle2 actor, out RigidTransform transform);

    [Token(Token = "0x600001A")]
    bool TryGetActorWeight(EntityHandle2 actor, out float weight);

    /// <summary>
    /// Works from an ActorRef rather than an EntityHandle2 and returns Unity.Mathematics types,
    /// whereas SetActorPose takes UnityEngine Vector3 and Quaternion.
    /// </summary>
    [Token(Token = "0x600001B")]
    float3 GetRefPosition(ActorRef actorRef);

    [Token(Token = "0x600001C")]
    quaternion GetRefRotation(ActorRef actorRef);
}
