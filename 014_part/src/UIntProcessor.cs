/*
 * [Options] registers it in the scheduler's IMatcher pass; Handle only defers to base.
 */
using Unity.Jobs;

[Options]
internal class UIntProcessor : ValueHandlerBase<uint>
{
	public override void Handle(ExecutionContext context, JobHandle jobHandle)
	{
		base.Handle(context, jobHandle);
	}
}
