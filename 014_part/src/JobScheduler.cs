/*
 * Finds handler types by attribute, keeps one instance of each, and runs them in dependency order
 * over the config entities owned by a root. The constructor registers matchers, then stores, then
 * systems, then processors, inserting each system before the systems that read what it writes.
 * Schedule builds the owned config index list, wraps its sorted entries in a context, and
 * repeatedly runs the first pending handler that no other pending system blocks. Complete frees
 * the index list kept from the last Schedule, and Schedule calls it first.
 */
using System;
using System.Collections.Generic;
using Unity.Collections;
using UnityEngine;
using Unity;
using Unity.Entities;
using Unity.Jobs;
using UnityEngine.Assertions;

internal class JobScheduler
{
	/// <summary>
	/// Creates every handler type once, in an order where writers come before readers.
	/// </summary>
	public JobScheduler(EntityRef root, EntityQuery query)
	{
		this.root = root;
		this.query = query;
		this.handlers = new List<IComponent>();
		RegisterHandlers<Options, IMatcher>(RegisterMatcher);
		RegisterHandlers<StoreOptions, ComponentStore>(RegisterStore);
		RegisterHandlers<SystemOptions, IEntitySystem>(RegisterSystem);
		RegisterHandlers<ProcessorOptions, ProcessorBase>(RegisterProcessor);
	}

	public List<IComponent> Handlers
	{
		get
		{
			return handlers;
		}
	}

	/// <summary>
	/// Runs the handlers over the config entities under the root. A system runs once every system
	/// still to run that writes what it reads has run; systems left waiting on each other do not run.
	/// </summary>
	public void Schedule()
	{
		Complete();
		// Kept in the field after this call returns; the next Complete disposes it.
		indices = NativeListFactory.CreateIndexList(root.World, root);
		ExecutionContext context = new ExecutionContext(root, CollectMatches(indices.AsArray()));
		JobHandle jobHandle = default(JobHandle);
		// A copy, so the registered order in handlers is left intact for later calls.
		List<IComponent> pending = new List<IComponent>(handlers);
		scheduled = true;
		while (pending.Count > 0)
		{
			// Picks the first pending handler, in registered order, that can run now: every type
			// bit starts set, then is cleared for each type another pending system writes, so a
			// system's own writes never block it. Example: A writes T and B reads T; while A is
			// pending B is skipped.
			int next = pending.FindIndex(component =>
			{
				using (BitSet available = new BitSet(TypeInfo.Count))
				{
					for (int i = 0; i < TypeInfo.Count; i++)
					{
						available.SetBit(i, true);
					}
					foreach (IComponent other in pending)
					{
						if (other != component && other is IEntitySystem writer)
						{
							foreach (Entity type in writer.WriteTypes)
							{
								available.SetBit(type.Index, false);
							}
						}
					}
					return CanRun(component, available);
				}
			});
			// Only systems can be refused, so what remains is systems blocked by each other's
			// writes.
			if (next < 0)
			{
				Debug.LogError("JobScheduler: " + pending.Count + " systems wait on each other's writes and do not run.");
				break;
			}
			// Handlers that are neither systems nor matchers leave pending without running.
			if (pending[next] is IEntitySystem system)
			{
				system.Execute(context, root.World, root, jobHandle);
			}
			else if (pending[next] is IMatcher matcher)
			{
				matcher.Execute(context, jobHandle);
			}
			pending.RemoveAt(next);
		}
		context.Changes.Dispose();
	}

	public void Complete()
	{
		// The flag makes repeated calls free the list only once.
		if (scheduled)
		{
			scheduled = false;
			indices.Dispose();
		}
	}

	public NativeList<ChangeEntry> CollectMatches(NativeArray<int> indices)
	{
		NativeList<ChangeEntry> entries = new NativeList<ChangeEntry>(indices.Length, Allocator.Temp);
		for (int i = 0; i < indices.Length; i++)
		{
			// Index is the position in the indices list, so it still links each entry to its
			// source after the sort by entity.
			entries.Add(new ChangeEntry { Entity = root.World.GetEntity(indices[i]), Index = i });
		}
		EntityComparer.SortEntities(entries);
		return entries;
	}

	private bool CanRun(IComponent component, BitSet available)
	{
		// Non-systems can always run; a system needs every read type still available, and an empty
		// read set passes.
		return !(component is IEntitySystem system) || available.ContainsAll(system.ReadTypes);
	}

	private void RegisterHandlers<TAttribute, TInterface>(Action<TInterface, TAttribute> callback) where TAttribute : Attribute where TInterface : IComponent
	{
		// Handler types live in the game and in the assemblies built on it.
		foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
		{
			// Skips any assembly that is neither this one nor references it by simple name.
			if (assembly != typeof(JobScheduler).Assembly && Array.FindIndex(assembly.GetReferencedAssemblies(), name => name.Name == typeof(JobScheduler).Assembly.GetName().Name) < 0)
			{
				continue;
			}
			foreach (Type type in assembly.GetTypes())
			{
				if (Attribute.GetCustomAttribute(type, typeof(TAttribute)) is TAttribute attribute)
				{
					// Asserts on a tagged type that is abstract or lacks the pass's interface; the
					// check below still keeps such types from being created.
					ValidateHandlers(typeof(TInterface), typeof(TAttribute), type);
					if (typeof(TInterface).IsAssignableFrom(type) && !type.IsAbstract)
					{
						callback(GetOrCreate<TInterface>(type), attribute);
					}
				}
			}
		}
	}

	private void ValidateHandlers(Type interfaceType, Type attributeType, Type baseType)
	{
		Assert.IsTrue(interfaceType.IsAssignableFrom(baseType) && !baseType.IsAbstract, baseType + " has [" + attributeType.Name + "] but is not a concrete " + interfaceType.Name + ".");
	}

	private TInterface GetOrCreate<TInterface>(Type type)
	{
		// The registry is static, so all schedulers share one instance per type; non-public
		// parameterless constructors are allowed.
		if (!registry.TryGet(type, out object instance))
		{
			instance = Activator.CreateInstance(type, true);
			registry.Add(type, instance);
		}
		return (TInterface)instance;
	}

	private void Register(IComponent component)
	{
		// Non-systems get handlers.Count and are appended.
		handlers.Insert(ResolveIndex(component, handlers.Count), component);
	}

	private int ResolveIndex(IComponent component, int currentIndex)
	{
		// Goes before the earliest system that reads what it writes, but stays after the systems
		// that write what it reads.
		int index = currentIndex;
		// Example: handlers [S0 writes A, S1 reads B] and a new system writes B and reads A; at S1
		// index becomes 1, at S0 the walk stops, so it lands between them.
		if (component is IEntitySystem system)
		{
			for (int i = currentIndex - 1; i >= 0; i--)
			{
				if (handlers[i] is IEntitySystem other)
				{
					if (Shares(other.WriteTypes, system.ReadTypes))
					{
						break;
					}
					if (Shares(system.WriteTypes, other.ReadTypes))
					{
						index = i;
					}
				}
			}
		}
		return index;
	}

	private static bool Shares(Entity[] writes, Entity[] reads)
	{
		// Type indices must be below TypeInfo.Count, the bit set's capacity.
		using (BitSet written = new BitSet(TypeInfo.Count))
		{
			foreach (Entity type in writes)
			{
				written.SetBit(type.Index, true);
			}
			return written.ContainsAny(reads);
		}
	}

	private void RegisterMatcher(IMatcher component, Options options)
	{
		Register(component);
	}

	private void RegisterStore(ComponentStore component, StoreOptions options)
	{
		Register(component);
	}

	private void RegisterSystem(IEntitySystem component, SystemOptions options)
	{
		// Attach runs before Register because ResolveIndex reads the sets Attach fills.
		component.Attach(query);
		Register(component);
	}

	private void RegisterProcessor(ProcessorBase component, ProcessorOptions options)
	{
		Register(component);
	}

	static JobScheduler()
	{
		registry = new Registry();
	}

	private static readonly Registry registry;

	private readonly EntityRef root;

	private readonly EntityQuery query;

	private readonly List<IComponent> handlers;

	private readonly EntityIndex entityIndex;

	private NativeMultiHashMap<int, int> indexMap;

	private NativeList<int> indices;

	private bool scheduled;
}
