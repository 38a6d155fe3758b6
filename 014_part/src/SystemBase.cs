/// <summary>
/// Base for systems that declare the component types they read and write, so a scheduler can order
/// them.
/// </summary>
internal abstract class SystemBase : IEntitySystem, IComponent
{
	public Entity[] ReadTypes
	{
		get
		{
			return null;
		}
	}

	public Entity[] WriteTypes
	{
		get
		{
			return null;
		}
	}

	protected abstract TypeInfo[] InputTypes { get; }

	protected abstract TypeInfo[] OutputTypes { get; }

	public abstract void Execute(ExecutionContext context, World world, EntityRef root, JobHandle jobHandle);

	public void Attach(EntityQuery query)
	{
	}

	/// <summary>
	/// Reads a component of type T from the entity in the given world.
	/// </summary>
	protected static T ReadComponent<T>(World world, Entity entity) where T : struct
	{
		return world.HPFPIPGNFLK<T>(entity);
	}

	protected static void WriteComponent<T>(World world, Entity entity, T value) where T : struct
	{
	}

	private Entity[] readTypes;

	private Entity[] writeTypes;
}
