using Unity.Jobs;

/// <summary>
/// A handler that works on the scheduler's context alone.
/// </summary>
internal interface IMatcher : IComponent
{
	void Execute(ExecutionContext context, JobHandle jobHandle);
}
