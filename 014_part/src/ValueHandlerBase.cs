using Unity.Entities;
using Unity.Jobs;

/// <summary>
/// Handles the config values of one type: each config entity of the run whose ComponentConfig names T
/// has its value copied onto the root entity.
/// </summary>
internal abstract class ValueHandlerBase<T> : IMatcher, IComponent where T : struct
{
	public virtual void Handle(ExecutionContext context, JobHandle jobHandle)
	{
		World world = context.Root.World;
		for (int i = 0; i < context.Changes.Length; i++)
		{
			Entity config = context.Changes[i].Entity;
			if (world.GetComponent<ComponentConfig>(config).ComponentType == typeof(T))
			{
				world.SetComponent(context.Root.Entity, world.GetComponent<T>(config));
			}
		}
	}

	public void Execute(ExecutionContext context, JobHandle jobHandle)
	{
		Handle(context, jobHandle);
	}
}
