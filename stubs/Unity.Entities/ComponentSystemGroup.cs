// Stand-in for Unity.Entities.ComponentSystemGroup and the three root groups: a group's update
// updates its systems in the order they were added.
using System.Collections.Generic;

namespace Unity.Entities
{
	public abstract class ComponentSystemGroup : SystemBase
	{
		private readonly List<ComponentSystemBase> systems = new List<ComponentSystemBase>();

		public IReadOnlyList<ComponentSystemBase> Systems => systems;

		public void AddSystemToUpdateList(ComponentSystemBase system)
		{
			if (!systems.Contains(system))
			{
				systems.Add(system);
			}
		}

		protected override void OnUpdate()
		{
			foreach (ComponentSystemBase system in systems.ToArray())
			{
				system.Update();
			}
		}
	}

	public class InitializationSystemGroup : ComponentSystemGroup
	{
	}

	public class SimulationSystemGroup : ComponentSystemGroup
	{
	}

	public class PresentationSystemGroup : ComponentSystemGroup
	{
	}
}
