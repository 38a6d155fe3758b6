/*
 * Deprecated ECS component storing a container's name, its collision, collides-with and grabbing
 * modes, a flags set and a mass. Each field carries a SmartBitstreamField attribute naming its
 * data type, and equality depends on the name alone.
 */
using System;
using Unity.Collections;
using Unity.Entities;

namespace BelriTro.Components
{
    [Deprecated]
    public struct DEPRECATED_ContainerData : IComponentData, IEquatable<DEPRECATED_ContainerData>
    {
        [SmartBitstreamField(DataType.String, DataType.String)]
        public FixedString64Bytes name;
        [SmartBitstreamField(DataType.Enum, DataType.Enum, typeof(CollisionMode))]
        public CollisionMode collisionMode;
        [SmartBitstreamField(DataType.Enum, DataType.Enum, typeof(DEPRECATED_CollidesWith))]
        public DEPRECATED_CollidesWith collidesWith;
        [SmartBitstreamField(DataType.Enum, DataType.Enum, typeof(GrabbableMode))]
        public GrabbableMode grabbableMode;
        [SmartBitstreamField(DataType.Enum, DataType.Enum, typeof(ContainerEnumFlags))]
        public ContainerEnumFlags flags;
        [SmartBitstreamField(DataType.Float, DataType.Float)]
        public float mass;

        /// <summary>
        /// Only name is compared, so two values with the same name but different mass, flags or
        /// modes count as equal.
        /// </summary>
        public bool Equals(DEPRECATED_ContainerData other)
        {
            return name.Equals(other.name);
        }
    }
}
