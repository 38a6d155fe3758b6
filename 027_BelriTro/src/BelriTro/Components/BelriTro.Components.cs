/*
 * Declares the ECS component data and enums for containers, props and clamping. Plain structs each
 * hold one or two values, such as an entity and a bool, a flag set, a mass, a name or a grabbable
 * mode. Attributes mark which fields are serialized and which are also networked. Enums pair their
 * real values with range markers: MIN and MAX, plus COUNT or ALL in some. Several types carry
 * Deprecated and LegacySerialization attributes alongside the current components.
 */
namespace BelriTro.Components
{
    /// <summary>
    /// Both fields are serialized, but neither is marked networked, unlike the fields of the
    /// container components below.
    /// </summary>
    [ComponentMarker]
    public struct ClampData : Unity.Entities.IComponentData
    {
        [SerializedMember]
        public Unity.Entities.Entity target;
        [SerializedMember]
        public bool isClamped;
    }

    [SerializableEnum]
    public enum ColliderType
    {
        None = 0,
        Box = 1,
        Sphere = 2,
        Capsule = 3,
        Mesh = 4,
        /// <summary>
        /// COUNT is one past MAX. The five real values 0 through 4 span MIN to MAX, so COUNT equals
        /// MAX + 1, and the same holds for CollisionMode.
        /// </summary>
        COUNT = 5,
        MIN = 0,
        MAX = 4
    }

    [SerializableEnum]
    public enum CollisionMode
    {
        Off = 0,
        Children = 1,
        Hull = 2,
        COUNT = 3,
        MIN = 0,
        MAX = 2
    }

    [SerializableEnum]
    public enum ContainerCollisionLayerEnum
    {
        IsDynamicEnvironment = 0,
        IsDynamic = 10,
        IsDynamicIgnoreStaticGeometry = 11,
        IsDynamicIgnoreOtherDynamic = 12,
        IsDynamicIgnorePlayers = 13,
        IsDynamicIgnoreMost = 14,
        IsEnemyCollision = 30,
        IsEnemyProjectile = 31,
        IsVehicleCollision = 40,
        STATIC = 100,
        DECORATION = 101,
        /// <summary>
        /// MIN and MAX bound the layer to 0..127, which leaves unnamed gaps between the groups (0,
        /// 10-14, 30-31, 40, 100-101). A cast from any int still yields this enum type, even when
        /// no name matches.
        /// </summary>
        MIN = 0,
        MAX = 127
    }

    [SerializableEnum]
    [System.FlagsAttribute]
    public enum ContainerEnumFlags
    {
        NONE = 0,
        PhysicsEnabled = 1,
        GravityEnabled = 2,
        HasCustomMass = 4,
        CollisionEvent = 64,
        CanUse = 512,
        CanClimb = 1024,
        CanWallRun = 2048,
        CanClamber = 4096,
        CanTeleport = 8192,
        /// <summary>
        /// ALL is the OR of every named flag: 1+2+4+64+512+1024+2048+4096+8192 = 15943. Bits such
        /// as 8, 16, 32, 128 and 256 belong to no name, and MAX repeats ALL.
        /// </summary>
        ALL = 15943,
        MIN = 0,
        MAX = 15943
    }

    [SerializableComponent]
    [ComponentMarker]
    public struct ContainerFlagsData : Unity.Entities.IComponentData
    {
        [NetworkedMember]
        [SerializedMember]
        public ContainerEnumFlags flags;
    }

    [SerializableComponent]
    [ComponentMarker]
    public struct ContainerGrabbableModeData : Unity.Entities.IComponentData
    {
        [SerializedMember]
        [NetworkedMember]
        public GrabbableMode grabbableMode;
    }

    [SerializableComponent]
    [ComponentMarker]
    public struct ContainerMassOverrideData : Unity.Entities.IComponentData
    {
        [NetworkedMember]
        [SerializedMember]
        public float mass;
    }

    [ComponentMarker]
    [SerializableComponent]
    public struct ContainerNameData : Unity.Entities.IComponentData
    {
        [NetworkedMember]
        [SerializedMember]
        public Unity.Collections.FixedString64Bytes name;
    }

    [ComponentMarker]
    public struct CustomPropData : Unity.Entities.IComponentData
    {
        [SerializedMember]
        public CustomPropId customPropId;
        /// <summary>
        /// Only customPropId is serialized. The instance field is a GCHandle to a managed object
        /// and carries no serialization attribute.
        /// </summary>
        public System.Runtime.InteropServices.GCHandle instance;
    }

    [SerializableEnum]
    [System.FlagsAttribute]
    public enum DEPRECATED_CollidesWith
    {
        NONE = 0,
        Object = 1,
        Player = 2,
        Projectile = 4,
        Vehicle = 8,
        /// <summary>
        /// ALL = 1|2|4|8 = 15, which sets every named bit.
        /// </summary>
        ALL = 15,
        MIN = 0,
        MAX = 15
    }

    [LegacySerialization]
    [SerializableComponent]
    [Deprecated]
    public struct DEPRECATED_ContainerCollidesWithData : Unity.Entities.IComponentData
    {
        [NetworkedMember]
        [SerializedMember]
        public DEPRECATED_CollidesWith collidesWith;
    }

    [Deprecated]
    [LegacySerialization]
    public struct DEPRECATED_ObjectNetworkIdComponentData : Unity.Entities.IComponentData
    {
        private uint networkIdBits;
    }

    [LegacySerialization]
    [Deprecated]
    public struct DEPRECATED_RRObjectPrefabV1Data : Unity.Entities.IComponentData
    {
        [SerializedMember]
        public ObjectPrefabType prefabType;
    }

    [Deprecated]
    [LegacySerialization]
    public struct DEPRECATED_RRObjectTypeData : Unity.Entities.IComponentData
    {
        /// <summary>
        /// Unlike prefabType in the previous struct, objectType has no SerializedMember attribute.
        /// </summary>
        public ObjectType objectType;
    }
}
