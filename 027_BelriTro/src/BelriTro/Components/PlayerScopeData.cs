/*
 * ECS component pointing to a player scope entity. Any Entity converts implicitly into it and is
 * stored in playerScope.
 */
using Unity.Entities;

namespace BelriTro.Components
{
    [ComponentMarker]
    public struct PlayerScopeData : IComponentData
    {
        [SmartBitstreamField(DataType.Entity, DataType.Entity)]
        public Entity playerScope;

        public static implicit operator PlayerScopeData(Entity entity)
        {
            return new PlayerScopeData
            {
                playerScope = entity
            };
        }
    }
}
