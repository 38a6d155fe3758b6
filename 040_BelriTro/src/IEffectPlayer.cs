/*
 * Declares a contract for playing named effects, attaching to a RigidbodyEx with a callback for
 * completion, reading ActorBase slots by index, and spawning sized, coloured bursts at a position.
 */
using BelriTro;
using System;
using UnityEngine;

public interface IEffectPlayer
{
    bool IsPlaying { get; }

    void PlayEffect(string effectName);

    void AttachTo(RigidbodyEx rigidbody, Action onComplete);

    ActorBase GetSlot(int index);

    void SpawnBurst(Vector3 position, float size, Color color);
}
