/*
 * Graphs frames per second from the frame-time metric, with the sample count and accumulate mode
 * set in the inspector.
 */
using PerformanceVisualization;
using Profiling.Metrics;
using BelriTro.Profiling.Configs;
using BelriTro.Profiling.Core;
using BelriTro.Profiling.DynamicStatistics;
using TMPro;
using UnityEngine;

namespace BelriTro.Profiling;

public class FPSMetricGraphDriver : SingleMetricGraphDriver
{
	[Header("Accumulation")]
	[Min(1)]
	[SerializeField]
	private int framesToAccumulate;

	[SerializeField]
	private MetricAccumulateMode accumulateModeToUse;

	[SerializeField]
	private string DisplayFormat;

	protected override int MaxSamples
	{
		get
		{
			return this.framesToAccumulate;
		}
	}

	protected override MetricAccumulateMode AccumulateMode
	{
		get
		{
			return this.accumulateModeToUse;
		}
	}

	protected override MetricSampleData CreateSeries()
	{
		return MetricIDs.Get(MetricID.Timing_FrameTime).MetricUnitType;
	}

	/// <summary>
	/// Shows frames per second, worked out from the frame time the series holds, in DisplayFormat.
	/// </summary>
	protected override bool ShouldDisplayValue(string format = "0.00", string text = null)
	{
		// The format passed in is ignored, and DisplayFormat is used instead; text from the caller
		// wins. For example, a value of 20 ms formatted with "0.0" shows as "50.0". A value of
		// zero divides to positive infinity and does not throw.
		return base.ShouldDisplayValue(this.DisplayFormat, text ?? (1000.0 / base.Series.Value).ToString(this.DisplayFormat));
	}
}
