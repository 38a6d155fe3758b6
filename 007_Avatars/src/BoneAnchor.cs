/*
 * Mutable pose holder with a pivot transform, a position and an optional blend weight.
 */
using UnityEngine;

public class BoneAnchor : ITrackedPose
{
    public Transform Pivot { get; set; }

    public Vector3 Position { get; set; }

    public float? BlendWeight { get; set; }
}
