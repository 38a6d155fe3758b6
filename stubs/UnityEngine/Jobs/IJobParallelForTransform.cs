// Stand-in for UnityEngine.Jobs.IJobParallelForTransform and its Schedule/Run extensions: Execute runs
// for each live transform of the array, on the calling thread.
using Unity.Jobs;

namespace UnityEngine.Jobs
{
	public interface IJobParallelForTransform
	{
		void Execute(int index, TransformAccess transform);
	}

	public static class IJobParallelForTransformExtensions
	{
		public static void RunReadOnly<T>(this T jobData, TransformAccessArray transforms) where T : struct, IJobParallelForTransform
		{
			for (int i = 0; i < transforms.length; i++)
			{
				if (transforms[i] != null)
				{
					jobData.Execute(i, new TransformAccess(transforms[i]));
				}
			}
		}

		public static JobHandle Schedule<T>(this T jobData, TransformAccessArray transforms, JobHandle dependsOn = default) where T : struct, IJobParallelForTransform
		{
			dependsOn.Complete();
			jobData.RunReadOnly(transforms);
			return JobHandle.Next();
		}
	}
}
