/*
 * System-state buffer element holding one entity reference per element.
 */
using Unity.Entities;

namespace BelriTro.Rbex
{
    [SystemStateBuffer]
    public struct RbexKinematicChangeSystemStateData : ISystemStateBufferElementData
    {
        public Entity entity;
    }
}
