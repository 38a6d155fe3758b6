using System;
using System.Collections.Generic;
using Unity.Collections;
using UnityEngine;
using Unity;
using UnityEngine.Assertions;

/// <summary>
/// Collects handlers, registers them by their attribute kind, and runs them over the indices
/// gathered under the root entity.
/// </summary>
internal class JobScheduler
{
	public List<IComponent> Handlers
	{
		get
		{
			return null;
		}
	}

	public void Schedule()
	{
	}

	public void Complete()
	{
	}

	public NativeList<ChangeEntry> CollectMatches(NativeArray<int> indices)
	{
		return default(NativeList<ChangeEntry>);
	}

	/// <summary>
	/// Decides whether a handler may run given which inputs are already marked in the available
	/// set.
	/// </summary>
	private bool CanRun(IComponent component, BitSet available)
	{
		return false;
	}

	/// <summary>
	/// Pairs each handler attribute type with its interface and passes every match to the callback.
	/// </summary>
	private void RegisterHandlers<TAttribute, TInterface>(Action<TInterface, TAttribute> callback) where TAttribute : Attribute where TInterface : IComponent
	{
	}

	/// <summary>
	/// Checks that handler types carry the expected interface, attribute and base type before they
	/// are used.
	/// </summary>
	private void ValidateHandlers(Type interfaceType, Type attributeType, Type baseType)
	{
	}

	/// <summary>
	/// Returns one shared instance per handler type, creating it on first request.
	/// </summary>
	private TInterface GetOrCreate<TInterface>(Type type)
	{
		return default(TInterface);
	}

	private void Register(IComponent component)
	{
	}

	/// <summary>
	/// Picks the position of a handler in the run order, starting from the current index.
	/// </summary>
	private int ResolveIndex(IComponent component, int currentIndex)
	{
		return 0;
	}

	private void RegisterMatcher(IMatcher component, Options options)
	{
	}

	private void RegisterStore(ComponentStore component, StoreOptions options)
	{
	}

	private void RegisterSystem(IEntitySystem component, SystemOptions options)
	{
	}

	private void RegisterProcessor(ProcessorBase component, ProcessorOptions options)
	{
	}

	static JobScheduler()
	{
	}

	private static readonly Registry registry;

	private readonly EntityRef root;

	private readonly EntityQuery query;

	private readonly List<IComponent> handlers;

	private readonly EntityIndex entityIndex;

	/// <summary>
	/// Maps an index to several values, so one key can carry more than one entry.
	/// </summary>
	private NativeMultiHashMap<int, int> indexMap;

	private NativeList<int> indices;

	/// <summary>
	/// Set by Schedule so Complete knows whether there is work to wait on.
	/// </summary>
	private bool scheduled;
}
