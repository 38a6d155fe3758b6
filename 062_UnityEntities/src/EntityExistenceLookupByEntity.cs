/*
 * Answers whether an entity exists by asking the entity component store reached through a stored
 * data-access pointer.
 */
using Unity.Collections.LowLevel.Unsafe;

namespace Unity.Entities
{
    [NativeContainer]
    public struct EntityExistenceLookupByEntity
    {
        [NativeDisableUnsafePtrRestriction] readonly unsafe EntityDataAccess* m_Access;

        internal unsafe EntityExistenceLookupByEntity(EntityDataAccess* access)
        {
            m_Access = access;
        }

        public bool Exists(Entity entity)
        {
            unsafe
            {
                // Entity.Null is rejected before the store is read.
                if (entity == Entity.Null) return false;
                return m_Access->EntityComponentStore->Exists(entity);
            }
        }
    }
}
