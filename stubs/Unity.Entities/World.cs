// Stand-in for Unity.Entities.World: an entity store and the systems that run on it.
using System;
using System.Collections.Generic;
using System.Linq;
using Unity.Collections.LowLevel.Unsafe;

namespace Unity.Entities
{
	public unsafe class World : IDisposable
	{
		private static readonly List<World> all = new List<World>();

		private readonly List<ComponentSystemBase> systems = new List<ComponentSystemBase>();

		private EntityDataAccess* access;

		public World(string name)
		{
			Name = name;
			access = (EntityDataAccess*)UnsafeUtility.Malloc(sizeof(EntityDataAccess), 16, Collections.Allocator.Persistent);
			*access = default;
			access->EntityComponentStore = EntityComponentStore.Create();
			access->DependencyManager = (ComponentDependencyManager*)UnsafeUtility.Malloc(sizeof(ComponentDependencyManager), 16, Collections.Allocator.Persistent);
			EntityManager = new EntityManager(access);
			all.Add(this);
		}

		public static World DefaultGameObjectInjectionWorld { get; set; }

		public static IReadOnlyList<World> All => all;

		public string Name { get; }

		public EntityManager EntityManager { get; }

		public bool IsCreated => access->EntityComponentStore != null;

		public IReadOnlyList<ComponentSystemBase> Systems => systems;

		public T GetExistingSystem<T>() where T : ComponentSystemBase => systems.OfType<T>().FirstOrDefault();

		public T GetOrCreateSystem<T>() where T : ComponentSystemBase => (T)GetOrCreateSystem(typeof(T));

		public ComponentSystemBase GetOrCreateSystem(Type type)
		{
			ComponentSystemBase system = systems.FirstOrDefault(s => s.GetType() == type);
			if (system == null)
			{
				system = (ComponentSystemBase)Activator.CreateInstance(type, true);
				systems.Add(system);
				system.Create(this);
			}
			return system;
		}

		/// <summary>Destroys the systems (last made first), then frees the entity store.</summary>
		public void Dispose()
		{
			// A second Dispose returns quietly in this stub, unlike Unity, which throws an
			// ArgumentException for a world that has already been disposed.
			if (!IsCreated)
			{
				return;
			}
			// As the engine does: every system stops running first, then each is destroyed, last made first.
			for (int i = systems.Count - 1; i >= 0; i--)
			{
				systems[i].StopRunning();
			}
			for (int i = systems.Count - 1; i >= 0; i--)
			{
				systems[i].Destroy();
			}
			systems.Clear();
			EntityComponentStore.Destroy(access->EntityComponentStore);
			access->EntityComponentStore = null;
			all.Remove(this);
			if (DefaultGameObjectInjectionWorld == this)
			{
				DefaultGameObjectInjectionWorld = null;
			}
		}

		public static void DisposeAllWorlds()
		{
			while (all.Count > 0)
			{
				all[all.Count - 1].Dispose();
			}
		}
	}
}
