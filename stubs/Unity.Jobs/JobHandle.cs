// Stand-in for Unity.Jobs.JobHandle. The stand-in runs each job on the calling thread when it is
// scheduled, after its dependencies; a handle names that run, so Complete has nothing left to wait for.
namespace Unity.Jobs
{
	public struct JobHandle : System.IEquatable<JobHandle>
	{
		private static long lastId;

		internal long m_Id;

		internal static JobHandle Next()
		{
			return new JobHandle { m_Id = System.Threading.Interlocked.Increment(ref lastId) };
		}

		public bool IsCompleted => true;

		public void Complete()
		{
		}

		public static JobHandle CombineDependencies(JobHandle job0, JobHandle job1)
		{
			return job0.m_Id == 0 ? job1 : job1.m_Id == 0 ? job0 : Next();
		}

		public bool Equals(JobHandle other)
		{
			return m_Id == other.m_Id;
		}

		public override bool Equals(object obj)
		{
			return obj is JobHandle other && Equals(other);
		}

		public override int GetHashCode()
		{
			return m_Id.GetHashCode();
		}
	}
}
