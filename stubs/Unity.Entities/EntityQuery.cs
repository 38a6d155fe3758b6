// Stand-in for Unity.Entities.EntityQuery: the type only, until the ECS stand-in brings queries.
namespace Unity.Entities
{
	public class EntityQuery
	{
	}
}
