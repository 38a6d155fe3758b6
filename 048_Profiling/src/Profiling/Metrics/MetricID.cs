namespace Profiling.Metrics;

/// <summary>
/// The metrics the game measures itself.
/// </summary>
public enum MetricID
{
	Timing_FrameTime
}
