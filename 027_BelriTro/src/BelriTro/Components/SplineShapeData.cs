/*
 * Entities component wrapping a single SplineShapeParameters value for its entity.
 */
using Unity.Entities;

namespace BelriTro.Components
{
    [ComponentMarker]
    public struct SplineShapeData : IComponentData
    {
        public SplineShapeParameters parameters;
    }
}
