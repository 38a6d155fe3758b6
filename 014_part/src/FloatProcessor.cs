/*
 * [Options] registers it in the scheduler's IMatcher pass; Handle only defers to base.
 */
using Unity.Jobs;

[Options]
internal class FloatProcessor : ValueHandlerBase<float>
{
	public override void Handle(ExecutionContext context, JobHandle jobHandle)
	{
		base.Handle(context, jobHandle);
	}
}
