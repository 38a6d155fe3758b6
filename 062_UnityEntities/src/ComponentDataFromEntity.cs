#if !UNITY_DOTSRUNTIME
using System;
#endif
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Jobs;
using Unity.Assertions;

namespace Unity.Entities
{
    [NativeContainer]
    public unsafe struct ComponentDataFromEntity
    {
        [NativeDisableUnsafePtrRestriction] readonly unsafe EntityDataAccess* m_Access;
        readonly int m_TypeIndex;
        readonly int m_TypeSize;
        readonly uint m_GlobalSystemVersion;
        LookupCache m_Cache;

        internal unsafe ComponentDataFromEntity(int typeIndex, int typeSize, EntityDataAccess* access)
        {
            m_Access = access;
            m_TypeIndex = typeIndex;
            m_TypeSize = typeSize;
            m_GlobalSystemVersion = access->EntityComponentStore->GlobalSystemVersion;
            m_Cache = new LookupCache();
        }

        public NativeArray<byte> this[Entity entity]
        {
            get
            {
                var ptr = m_Access->EntityComponentStore->GetComponentDataWithTypeRO(entity, m_TypeIndex, ref m_Cache);
                return NativeArrayUnsafeUtility.ConvertExistingDataToNativeArray<byte>(ptr, m_TypeSize, Allocator.None);
            }
            set
            {
                var ptr = m_Access->EntityComponentStore->GetComponentDataWithTypeRW(entity, m_TypeIndex, m_GlobalSystemVersion, ref m_Cache);
                UnsafeUtility.MemCpy(ptr, value.GetUnsafeReadOnlyPtr(), System.Math.Min(m_TypeSize, value.Length));
            }
        }

        public bool HasComponent(Entity entity) => m_Access->EntityComponentStore->HasComponent(entity, m_TypeIndex);
    }
}
