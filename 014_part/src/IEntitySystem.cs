using Unity.Entities;
using Unity.Jobs;

/// <summary>
/// A handler that reads and writes component data of the world; ReadTypes and WriteTypes name
/// that data, by type entity, so the scheduler can run writers before readers.
/// </summary>
internal interface IEntitySystem : IComponent
{
	Entity[] ReadTypes { get; }

	Entity[] WriteTypes { get; }

	void Execute(ExecutionContext context, World world, EntityRef root, JobHandle jobHandle);

	void Attach(EntityQuery query);
}
