/*
 * Graphs raw frame time, with the sample count and accumulate mode set in the inspector. The
 * series unit is taken from the frame-time metric's entry.
 */
using PerformanceVisualization;
using Profiling.Metrics;
using BelriTro.Profiling.Configs;
using BelriTro.Profiling.Core;
using BelriTro.Profiling.DynamicStatistics;
using TMPro;
using UnityEngine;

namespace BelriTro.Profiling;

public class FrameTimeMetricGraphDriver : SingleMetricGraphDriver
{
	[Header("Accumulation")]
	[Min(1)]
	[SerializeField]
	private int framesToAccumulate;

	[SerializeField]
	private MetricAccumulateMode accumulateModeToUse;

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
	/// Shows the frame time the series holds, in milliseconds.
	/// </summary>
	protected override bool ShouldDisplayValue(string format = "0.00", string text = null)
	{
		// Passes the caller's format through unchanged, which is "0.00" by default, unlike the FPS
		// driver's DisplayFormat.
		return base.ShouldDisplayValue(format, text);
	}
}
