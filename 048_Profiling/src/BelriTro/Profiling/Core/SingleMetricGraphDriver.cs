using BelriTro.Profiling.Configs;
using BelriTro.Profiling.DynamicStatistics;
using PerformanceVisualization;
using TMPro;
using UnityEngine;

namespace BelriTro.Profiling.Core;

/// <summary>
/// Base of the graphs of one metric: a series of up to MaxSamples samples combined by
/// AccumulateMode, whose value the label shows. Awake makes the series and samples it every frame
/// after (the frame time in milliseconds, or a random value for a random series); a graph fed
/// otherwise makes its series with Initialize and adds its samples with AddSample.
/// </summary>
public abstract class SingleMetricGraphDriver : MonoBehaviour
{
	[SerializeField]
	private TMP_Text valueLabel;

	private readonly System.Random random = new System.Random();

	private MetricSeries series;

	private bool samplesEachFrame;

	public MetricSeries Series
	{
		get
		{
			return this.series;
		}
	}

	protected abstract int MaxSamples { get; }

	protected abstract MetricAccumulateMode AccumulateMode { get; }

	protected abstract MetricSampleData CreateSeries();

	protected virtual void Awake()
	{
		this.Initialize(null);
		this.samplesEachFrame = true;
	}

	/// <summary>
	/// A hook for graphs that subscribe when enabled; the base has nothing to start.
	/// </summary>
	protected virtual void OnEnable()
	{
	}

	protected void Initialize(GraphConfig config)
	{
		this.series = new MetricSeries(this.CreateSeries(), this.MaxSamples, this.AccumulateMode);
	}

	private void Update()
	{
		if (!this.samplesEachFrame)
		{
			return;
		}
		if (this.series.Unit == MetricSampleData.Timing_Milliseconds)
		{
			this.AddSample(Time.unscaledDeltaTime * 1000.0);
		}
		else if (this.series.Unit == MetricSampleData.Generic_Random)
		{
			this.AddSample(this.NextRandomSample(this.random));
		}
	}

	/// <summary>
	/// A random series' next sample: between 0 and 1000 unless the graph sets its own range.
	/// </summary>
	protected virtual double NextRandomSample(System.Random random)
	{
		return random.NextDouble() * 1000.0;
	}

	protected void AddSample(double value)
	{
		this.series.Add(value);
		this.ShouldDisplayValue();
	}

	/// <summary>
	/// Shows the text, or else the series' value in the format, on the value label; false when there
	/// is no label.
	/// </summary>
	protected virtual bool ShouldDisplayValue(string format = "0.00", string text = null)
	{
		if (this.valueLabel == null)
		{
			return false;
		}
		this.valueLabel.text = text ?? this.series.Value.ToString(format);
		return true;
	}
}
