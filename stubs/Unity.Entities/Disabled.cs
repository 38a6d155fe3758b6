// Stand-in for Unity.Entities.Disabled: the tag of a disabled entity (queries here do not skip it).
namespace Unity.Entities
{
	public struct Disabled : IComponentData
	{
	}
}
