using BelriTro.Profiling.DynamicStatistics;

namespace Profiling.Metrics;

/// <summary>
/// What is known of each metric the game measures itself.
/// </summary>
public static class MetricIDs
{
	public static Definition Get(MetricID id)
	{
		MetricSampleData unit = id switch
		{
			MetricID.Timing_FrameTime => MetricSampleData.Timing_Milliseconds,
			_ => MetricSampleData.NullOrUnknown,
		};
		return new Definition(unit);
	}

	public readonly struct Definition
	{
		public readonly MetricSampleData MetricUnitType;

		public Definition(MetricSampleData metricUnitType)
		{
			MetricUnitType = metricUnitType;
		}
	}
}
