// Stand-in for Unity.Profiling.ProfilerMarker: the type only; no profiler runs here.
namespace Unity.Profiling
{
	public struct ProfilerMarker
	{
	}
}
