// Stand-in for Unity.Entities.ComponentTypes: a small fixed set of component types.
namespace Unity.Entities
{
	public readonly struct ComponentTypes
	{
		private readonly ComponentType[] m_Types;

		public ComponentTypes(params ComponentType[] types)
		{
			m_Types = (ComponentType[])types.Clone();
		}

		public int Length => m_Types?.Length ?? 0;

		public ComponentType GetComponentType(int index) => m_Types[index];
	}
}
