// Stand-in for Unity.Entities.ComponentTypeInArchetype: one column type of an archetype.
namespace Unity.Entities
{
	internal struct ComponentTypeInArchetype
	{
		public int TypeIndex;

		public ComponentTypeInArchetype(int typeIndex)
		{
			TypeIndex = typeIndex;
		}

		public int SizeInChunk => TypeManager.GetTypeInfo(TypeIndex).SizeInChunk;

		public bool IsBuffer => TypeManager.GetTypeInfo(TypeIndex).Category == TypeManager.TypeCategory.BufferData;

		public bool IsSharedComponent => TypeManager.GetTypeInfo(TypeIndex).Category == TypeManager.TypeCategory.ISharedComponentData;

		public bool IsManagedComponent => TypeManager.GetTypeInfo(TypeIndex).Category == TypeManager.TypeCategory.ManagedComponentData;

		public ComponentType ToComponentType() => ComponentType.FromTypeIndex(TypeIndex);
	}
}
