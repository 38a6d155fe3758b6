/*
 * [Options] brings it into the scheduler's IMatcher pass; Handle defers wholly to the base.
 */
using Unity.Collections;
using Unity.Jobs;

[Options]
internal class FixedStringProcessor : ValueHandlerBase<FixedString64Bytes>
{
	public override void Handle(ExecutionContext context, JobHandle jobHandle)
	{
		base.Handle(context, jobHandle);
	}
}
