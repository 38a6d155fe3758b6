// Stand-in for Unity.Entities.ComponentDependencyManager: the stand-in's jobs finish when scheduled,
// so no job is ever pending on a component type and every dependency is already met.
using Unity.Jobs;

namespace Unity.Entities
{
	internal struct ComponentDependencyManager
	{
		public void CompleteReadAndWriteDependency(int typeIndex)
		{
		}

		public void CompleteWriteDependency(int typeIndex)
		{
		}

		public JobHandle GetDependency(int typeIndex, bool isReadOnly) => default;

		public JobHandle AddDependency(int typeIndex, bool isReadOnly, JobHandle dependency) => dependency;
	}
}
