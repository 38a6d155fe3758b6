namespace BelriTro.Profiling.DynamicStatistics;

/// <summary>
/// What a metric's samples are, and in which unit.
/// </summary>
public enum MetricSampleData
{
	NullOrUnknown,
	Generic_Random,
	Timing_Milliseconds
}
