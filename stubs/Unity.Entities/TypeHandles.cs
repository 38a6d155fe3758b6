// Stand-in for the type handles of Unity.Entities (EntityTypeHandle, ComponentTypeHandle<T>,
// DynamicComponentTypeHandle): which column a chunk accessor reads.
using Unity.Collections.LowLevel.Unsafe;

namespace Unity.Entities
{
	public struct EntityTypeHandle
	{
		internal int m_TypeIndex;
		internal AtomicSafetyHandle m_Safety;
	}

	public struct ComponentTypeHandle<T>
	{
		internal int m_TypeIndex;
		internal uint m_GlobalSystemVersion;
		internal bool m_IsReadOnly;
	}

	public struct DynamicComponentTypeHandle
	{
		internal int m_TypeIndex;
		internal uint m_GlobalSystemVersion;
		internal bool m_IsReadOnly;
	}
}
