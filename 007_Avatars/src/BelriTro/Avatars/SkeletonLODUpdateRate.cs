/*
 * Serializable pairing of an avatar LOD level with a float update rate.
 */
using System;

namespace BelriTro.Avatars
{
    [Serializable]
    public struct SkeletonLODUpdateRate
    {
        // Fields
        public global::AvatarLodLevel lod; // 0x0
        public float updateRate; // 0x4
    }
}
