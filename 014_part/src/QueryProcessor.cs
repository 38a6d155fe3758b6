using Unity.Entities;
using Unity.Jobs;

[ProcessorOptions]
internal sealed class QueryProcessor : ProcessorBase, IMatcher, IComponent
{
	/// <summary>
	/// Counts entities that match the query.
	/// </summary>
	public int CountMatches(EntityQuery query)
	{
		return 0;
	}

	public void Execute(ExecutionContext context, JobHandle jobHandle)
	{
	}
}
