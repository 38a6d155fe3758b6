namespace BelriTro.Profiling;

/// <summary>
/// How a graph combines the samples it keeps into the one value it shows.
/// </summary>
public enum MetricAccumulateMode
{
	Average,
	Sum,
	Min,
	Max
}
