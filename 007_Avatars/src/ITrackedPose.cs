/*
 * Exposes a tracked pose as a pivot Transform plus a position vector.
 */
using UnityEngine;

public interface ITrackedPose
{
    // Properties
    Transform Pivot { get; }
    Vector3 Position { get; }
}
