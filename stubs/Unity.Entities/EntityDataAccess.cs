// Stand-in for Unity.Entities.EntityDataAccess: what an EntityManager reaches its world's store through.
namespace Unity.Entities
{
	internal unsafe struct EntityDataAccess
	{
		public EntityComponentStore* EntityComponentStore;
		public ComponentDependencyManager* DependencyManager;
	}
}
