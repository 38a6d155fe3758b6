// Stand-in for Unity.Entities.LinkedEntityGroup: the buffer of a root entity listing itself, then the
// entities that belong with it.
namespace Unity.Entities
{
	[InternalBufferCapacity(1)]
	public struct LinkedEntityGroup : IBufferElementData
	{
		public Entity Value;
	}
}
