/*
 * ECS component holding object policy flags, a scale restriction mode and a set of flags the user
 * can configure. The labels for those flags come from
 * ObjectPolicyUserConfigurableFlagsLabelProvider.
 */
using Unity.Entities;

namespace BelriTro.Components
{
    [ComponentMarker]
    public struct ObjectPolicyV2Data : IComponentData
    {
        [SmartBitstreamField(DataType.Enum, DataType.Enum, typeof(ObjectPolicyEnumFlags))]
        public ObjectPolicyEnumFlags flags;
        [SmartBitstreamField(DataType.Enum, DataType.Enum, typeof(ScaleRestrictionMode))]
        public ScaleRestrictionMode scaleRestriction;
        [SmartBitstreamField(DataType.Enum, DataType.Enum, typeof(ObjectPolicyUserConfigurableFlags))]
        [SmartPropertyProvider(typeof(ObjectPolicyUserConfigurableFlagsLabelProvider))]
        public ObjectPolicyUserConfigurableFlags userConfigurableFlags;

        public static readonly ComponentDefault<ObjectPolicyV2Data> Default = new ComponentDefault<ObjectPolicyV2Data>();

        /// <summary>
        /// The body is empty, so no field is preset here and Default keeps the value
        /// ComponentDefault starts with.
        /// </summary>
        static ObjectPolicyV2Data()
        {
        }
    }
}
