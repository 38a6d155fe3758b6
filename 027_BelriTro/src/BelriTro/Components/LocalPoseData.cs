/*
 * ECS component holding a local rotation and position. It converts implicitly to and from
 * RigidTransform, so it can be passed where a transform is expected.
 */
using Unity.Entities;
using Unity.Mathematics;

namespace BelriTro.Components
{
    [ComponentMarker]
    public struct LocalPoseData : IComponentData
    {
        [SmartBitstreamField(DataType.Rotation, DataType.Rotation)]
        public quaternion localRotation;
        [SmartBitstreamField(DataType.Position, DataType.Position)]
        public float3 localPosition;

        public LocalPoseData(quaternion localRotation, float3 localPosition)
        {
            this.localRotation = localRotation;
            this.localPosition = localPosition;
        }

        /// <summary>
        /// The two conversions mirror each other: localRotation maps to rot and localPosition to
        /// pos, so a round trip keeps both values.
        /// </summary>
        public static implicit operator RigidTransform(LocalPoseData poseData)
        {
            return new RigidTransform(poseData.localRotation, poseData.localPosition);
        }

        public static implicit operator LocalPoseData(RigidTransform pose)
        {
            return new LocalPoseData(pose.rot, pose.pos);
        }

        public static readonly ComponentDefault<LocalPoseData> Default = new ComponentDefault<LocalPoseData>();

        /// <summary>
        /// Static field initializers run before this body, so Default already exists when its value
        /// is set to the identity rotation at the origin.
        /// </summary>
        static LocalPoseData()
        {
            Default.value = new LocalPoseData
            {
                localRotation = quaternion.identity,
                localPosition = float3.zero
            };
        }
    }
}
