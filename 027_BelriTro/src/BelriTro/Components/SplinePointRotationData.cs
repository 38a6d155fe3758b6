/*
 * ECS component holding a spline point's local rotation. A quaternion converts implicitly into it.
 */
using Unity.Entities;
using Unity.Mathematics;

namespace BelriTro.Components
{
    [ComponentMarker]
    public struct SplinePointRotationData : IComponentData
    {
        [SmartBitstreamField(DataType.Rotation, DataType.Rotation)]
        public quaternion localRotation;

        public static readonly ComponentDefault<SplinePointRotationData> Default = new ComponentDefault<SplinePointRotationData>();

        public static implicit operator SplinePointRotationData(quaternion value)
        {
            return new SplinePointRotationData
            {
                localRotation = value
            };
        }

        static SplinePointRotationData()
        {
            // The components are ordered x, y, z, w, so (0, 0, 0, 1) is the identity rotation. It
            // reaches Default through the implicit conversion.
            Default.value = math.quaternion(0f, 0f, 0f, 1f);
        }
    }
}
