using System.Collections.Generic;
using System.Linq;
using BelriTro.Profiling;
using BelriTro.Profiling.DynamicStatistics;

namespace PerformanceVisualization;

/// <summary>
/// The samples a graph shows: the last Capacity of them, and their value combined by the
/// accumulate mode (0 while there is none).
/// </summary>
public class MetricSeries
{
	private readonly List<double> samples = new List<double>();

	public MetricSeries(MetricSampleData unit, int capacity, MetricAccumulateMode accumulateMode)
	{
		Unit = unit;
		Capacity = capacity;
		AccumulateMode = accumulateMode;
	}

	public MetricSampleData Unit { get; }

	public int Capacity { get; }

	public MetricAccumulateMode AccumulateMode { get; }

	public IReadOnlyList<double> Samples => samples;

	public double Value
	{
		get
		{
			if (samples.Count == 0)
			{
				return 0.0;
			}
			switch (AccumulateMode)
			{
				case MetricAccumulateMode.Sum:
					return samples.Sum();
				case MetricAccumulateMode.Min:
					return samples.Min();
				case MetricAccumulateMode.Max:
					return samples.Max();
				default:
					return samples.Average();
			}
		}
	}

	public void Add(double sample)
	{
		samples.Add(sample);
		if (samples.Count > Capacity)
		{
			samples.RemoveAt(0);
		}
	}
}
