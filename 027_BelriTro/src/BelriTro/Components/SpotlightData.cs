/*
 * Component holding a spotlight angle, declared together with Spotlight, SpotlightStateEntity and
 * CullBounds.
 */
using BelriTro.CodeGen.Attributes;
using BelriTro.CodeGen.Validation;
using BelriTro.Props;
using Unity.Entities;

namespace BelriTro.Components
{
    [ComponentMarker]
    [AddComponent(typeof(Spotlight), typeof(SpotlightStateEntity), typeof(CullBounds))]
    public struct SpotlightData : IComponentData
    {
        /// <summary>
        /// Min and Max keep the angle strictly inside 1 to 171.
        /// </summary>
        [Min(1.0001f), Max(170.9999f)] public float angle;
    }
}
