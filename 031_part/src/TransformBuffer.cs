/*
 * A static holder for a private list of per-bone records covering pose, weight, previous rotation,
 * speed, time and duration.
 */
using System.Collections.Generic;
using Unity.Collections;
using UnityEngine;

public static class TransformBuffer
{
    private struct BoneSnapshot
    {
        public Vector3 Position;

        public Quaternion Rotation;

        public float Weight;

        public Quaternion PreviousRotation;

        public float Speed;

        public float Time;

        public float Duration;
    }

    /// <summary>
    /// Has no initializer here, so it starts null.
    /// </summary>
    private static List<BoneSnapshot> snapshots;
}
