/*
 * ECS component holding a shape container's physics mode and two bool options. Its Default turns
 * canModifyWithCircuits on.
 */
using Unity.Entities;

namespace BelriTro.Components
{
    [ComponentMarker]
    public struct OMShapeContainerData : IComponentData
    {
        /// <summary>
        /// Unlike the two bools below, physicsMode has no SmartBitstreamField attribute.
        /// </summary>
        public int physicsMode;
        [SmartBitstreamField(DataType.Bool, DataType.Bool)]
        public bool canModifyWithCircuits;
        [SmartBitstreamField(DataType.Bool, DataType.Bool)]
        public bool optimizedCollidersEnabled;

        public static readonly ComponentDefault<OMShapeContainerData> Default = new ComponentDefault<OMShapeContainerData>();

        static OMShapeContainerData()
        {
            // optimizedCollidersEnabled is not set here, so it stays false in Default.
            Default.value = new OMShapeContainerData
            {
                physicsMode = 0,
                canModifyWithCircuits = true
            };
        }
    }
}
