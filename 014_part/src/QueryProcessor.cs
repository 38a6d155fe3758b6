/*
 * Counts a query's matching entities; its matcher Execute does nothing when the scheduler runs it.
 */
using Unity.Entities;
using Unity.Jobs;

[ProcessorOptions]
internal sealed class QueryProcessor : ProcessorBase, IMatcher, IComponent
{
	public int CountMatches(EntityQuery query)
	{
		return query.CalculateEntityCount();
	}

	public void Execute(ExecutionContext context, JobHandle jobHandle)
	{
	}
}
