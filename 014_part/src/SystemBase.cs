/*
 * Base for systems whose read and write type sets, used by the scheduler for ordering, are derived
 * from their declared input and output types.
 */
using System;
using Unity.Entities;
using Unity.Jobs;

internal abstract class SystemBase : IEntitySystem, IComponent
{
	/// <summary>
	/// Null until Attach has run.
	/// </summary>
	public Entity[] ReadTypes
	{
		get
		{
			return readTypes;
		}
	}

	public Entity[] WriteTypes
	{
		get
		{
			return writeTypes;
		}
	}

	protected abstract TypeInfo[] InputTypes { get; }

	protected abstract TypeInfo[] OutputTypes { get; }

	public abstract void Execute(ExecutionContext context, World world, EntityRef root, JobHandle jobHandle);

	/// <summary>
	/// Takes the system into a scheduler: its read and write sets come from its input and output
	/// types.
	/// </summary>
	public void Attach(EntityQuery query)
	{
		// Each TypeInfo maps to its Entity, whose Index the scheduler uses as a type bit.
		readTypes = Array.ConvertAll(InputTypes, type => type.Entity);
		writeTypes = Array.ConvertAll(OutputTypes, type => type.Entity);
	}

	/// <summary>
	/// Thin wrappers over the world's component get and set.
	/// </summary>
	protected static T ReadComponent<T>(World world, Entity entity) where T : struct
	{
		return world.GetComponent<T>(entity);
	}

	protected static void WriteComponent<T>(World world, Entity entity, T value) where T : struct
	{
		world.SetComponent(entity, value);
	}

	private Entity[] readTypes;

	private Entity[] writeTypes;
}
