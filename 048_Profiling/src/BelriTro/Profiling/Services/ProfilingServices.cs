using BelriTro.Metrics.Pipeline;

namespace BelriTro.Profiling.Services;

/// <summary>
/// The services the graphs use: one metrics pipeline, which is also the registry that subscribes
/// them to its metrics.
/// </summary>
public static class ProfilingServices
{
	public static readonly RawMetricsPipeline MetricsPipeline = new RawMetricsPipeline();
}
