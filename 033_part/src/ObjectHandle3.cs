/*
 * Disposable contract for a placed object with LocalId identifiers, a write-only owner, float3
 * position and bounds, a two-color gradient, and instantiation under a Transform parent.
 */
using System;
using Unity.Mathematics;
using UnityEngine;
using BelriTro.ObjectModel;

public interface ObjectHandle3 : IDisposable
{
    LocalId OwnerId { set; }
    LocalId ObjectId { get; set; }

    void SetPosition(float3 position);
    void MoveBy(float3 offset);
    void GetBounds(out float3 min, out float3 max);
    void SetBounds(float3 min, float3 max);
    void SetGradientColors(Color startColor, Color endColor);

    ObjectHandle3 Instantiate(Transform parent);
}
