/*
 * [Options] registers it in the scheduler's IMatcher pass; Handle only defers to base.
 */
using Unity.Jobs;
using UnityEngine;

[Options]
internal class Vector3Processor : ValueHandlerBase<Vector3>
{
	public override void Handle(ExecutionContext context, JobHandle jobHandle)
	{
		base.Handle(context, jobHandle);
	}
}
