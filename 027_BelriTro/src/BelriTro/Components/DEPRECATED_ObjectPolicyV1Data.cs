/*
 * Deprecated ECS component with object policy flags, a scale restriction mode and an isFrozen
 * bool. ObjectPolicyV2Data has no isFrozen field and instead has user-configurable flags.
 */
using Unity.Entities;

namespace BelriTro.Components
{
    [Deprecated]
    public struct DEPRECATED_ObjectPolicyV1Data : IComponentData
    {
        [SmartBitstreamField(DataType.Enum, DataType.Enum, typeof(ObjectPolicyEnumFlags))]
        public ObjectPolicyEnumFlags flags;
        [SmartBitstreamField(DataType.Enum, DataType.Enum, typeof(ScaleRestrictionMode))]
        public ScaleRestrictionMode scaleRestriction;
        /// <summary>
        /// This is the only field here that also carries the deprecated field attribute, with
        /// version 3.
        /// </summary>
        [SmartBitstreamField(DataType.Bool, DataType.Bool)]
        [DEPRECATED_SmartBitstreamField(version: 3u)]
        public bool isFrozen;

        public static readonly ComponentDefault<DEPRECATED_ObjectPolicyV1Data> Default = new ComponentDefault<DEPRECATED_ObjectPolicyV1Data>();

        static DEPRECATED_ObjectPolicyV1Data()
        {
        }
    }
}
