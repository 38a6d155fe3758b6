/*
 * Graphs random samples drawn evenly between two inspector values, with the sample count and
 * accumulate mode also set in the inspector.
 */
using System;
using PerformanceVisualization;
using Profiling.Metrics;
using BelriTro.Profiling.Configs;
using BelriTro.Profiling.Core;
using BelriTro.Profiling.DynamicStatistics;
using TMPro;
using UnityEngine;

namespace BelriTro.Profiling;

public class RandomMetricGraphDriver : SingleMetricGraphDriver
{
	[Header("Accumulation")]
	[Min(1)]
	[SerializeField]
	private int framesToAccumulate;

	[SerializeField]
	private MetricAccumulateMode accumulateModeToUse;

	[Header("Random Range")]
	[Range(0f, 1000f)]
	[SerializeField]
	private float randomMin;

	[Range(0f, 1000f)]
	[SerializeField]
	private float randomMax;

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
		return MetricSampleData.Generic_Random;
	}

	/// <summary>
	/// Samples between randomMin and randomMax.
	/// </summary>
	protected override double NextRandomSample(System.Random random)
	{
		// NextDouble is in [0, 1), so results fall in [randomMin, randomMax). For example, min 10,
		// max 30 and a draw of 0.25 give 10 + 0.25 × 20 = 15. If max is below min, the range runs
		// the other way.
		return this.randomMin + random.NextDouble() * (this.randomMax - this.randomMin);
	}
}
