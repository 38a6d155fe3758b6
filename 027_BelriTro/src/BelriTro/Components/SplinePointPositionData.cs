/*
 * ECS component holding a spline point's local position. A float3 converts implicitly into it.
 */
using Unity.Entities;
using Unity.Mathematics;

namespace BelriTro.Components
{
    [ComponentMarker]
    public struct SplinePointPositionData : IComponentData
    {
        [SmartBitstreamField(DataType.Position, DataType.Position)]
        public float3 localPosition;

        public static readonly ComponentDefault<SplinePointPositionData> Default = new ComponentDefault<SplinePointPositionData>();

        public static implicit operator SplinePointPositionData(float3 value)
        {
            return new SplinePointPositionData
            {
                localPosition = value
            };
        }

        static SplinePointPositionData()
        {
            // float3.zero becomes the component through the implicit conversion above, so Default
            // starts at the origin.
            Default.value = float3.zero;
        }
    }
}
