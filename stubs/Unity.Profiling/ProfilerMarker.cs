// Stand-in for Unity.Profiling.ProfilerMarker: a named marker; no profiler runs here.
namespace Unity.Profiling
{
	public struct ProfilerMarker
	{
		public ProfilerMarker(string name)
		{
			Name = name;
		}

		public string Name { get; }
	}
}
