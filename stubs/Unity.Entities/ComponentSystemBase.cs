// Stand-in for Unity.Entities.ComponentSystemBase: a system's life in its world (OnCreate, Update,
// OnDestroy) and its queries. Each update raises the world's system version; the queries see only
// changes made since the system's previous update.
using System.Collections.Generic;

namespace Unity.Entities
{
	public abstract unsafe class ComponentSystemBase
	{
		private readonly List<EntityQuery> queries = new List<EntityQuery>();

		public World World { get; private set; }

		public EntityManager EntityManager => World.EntityManager;

		public bool Enabled { get; set; } = true;

		public uint LastSystemVersion { get; private set; }

		internal void Create(World world)
		{
			World = world;
			OnCreateForCompiler();
			OnCreate();
		}

		internal void Destroy()
		{
			StopRunning();
			OnDestroy();
			queries.ForEach(q => q.Dispose());
			queries.Clear();
		}

		protected virtual void OnCreate()
		{
		}

		protected virtual void OnDestroy()
		{
		}

		public void Update()
		{
			if (!Enabled)
			{
				StopRunning();
				return;
			}
			if (!running)
			{
				running = true;
				OnStartRunning();
			}
			EntityComponentStore* store = EntityManager.m_EntityDataAccess->EntityComponentStore;
			store->GlobalSystemVersion++;
			foreach (EntityQuery query in queries)
			{
				query.__impl->_Filter.RequiredChangeVersion = LastSystemVersion;
			}
			try
			{
				OnUpdate();
			}
			finally
			{
				LastSystemVersion = store->GlobalSystemVersion;
			}
		}

		protected abstract void OnUpdate();

		internal EntityQuery GetEntityQueryInternal(EntityQueryDesc desc)
		{
			EntityQuery query = EntityManager.CreateEntityQuery(desc);
			queries.Add(query);
			return query;
		}

		protected internal EntityQuery GetEntityQuery(params ComponentType[] componentTypes)
		{
			return GetEntityQueryInternal(new EntityQueryDesc { All = componentTypes });
		}

		private bool running;

		/// <summary>Called before OnCreate (Unity's generated code puts its handles here).</summary>
		protected internal virtual void OnCreateForCompiler()
		{
		}

		/// <summary>Called before the first update, and again after the system was stopped.</summary>
		protected virtual void OnStartRunning()
		{
		}

		/// <summary>Called when a running system is disabled or destroyed.</summary>
		protected virtual void OnStopRunning()
		{
		}

		internal void StopRunning()
		{
			if (running)
			{
				running = false;
				OnStopRunning();
			}
		}
	}
}
