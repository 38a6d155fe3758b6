/*
 * Graphs one metric picked at runtime from a GraphConfig and fed by the raw metrics pipeline.
 * Initialize looks up the metric id when the config is enabled, copies the sample count and
 * accumulate mode, builds a collection token from the id, then passes the config to the base.
 * OnEnable registers this driver with the collection registry under that token, and OnDisable or a
 * new Initialize removes it. HandleMetric adds only those samples whose accumulate mode matches
 * the configured one.
 */
using BelriTro.Metrics.Pipeline;
using BelriTro.Profiling.Configs;
using BelriTro.Profiling.Core;
using BelriTro.Profiling.DynamicStatistics;
using BelriTro.Profiling.Services;
using TMPro;
using UnityEngine;

namespace BelriTro.Profiling;

public class ConfigurablePipelineGraphDriver : SingleMetricGraphDriver, IMetricsSubscriber<RawMetric>
{
	private MetricIdLookup metricIdLookup;

	/// <summary>
	/// Both this field and collectionRegistry come from the same ProfilingServices.MetricsPipeline,
	/// seen through two interfaces.
	/// </summary>
	private IRawMetricsPipeline metricsPipeline = ProfilingServices.MetricsPipeline;

	private IMetricCollectionRegistry collectionRegistry = ProfilingServices.MetricsPipeline;

	private MetricId metricId;

	private int maxSamples;

	private MetricAccumulateMode accumulateMode;

	/// <summary>
	/// Built in Initialize from metricId; Unregister checks IsSet so that it does nothing before
	/// the first Initialize.
	/// </summary>
	private MetricCollectionToken collectionToken;

	private MetricInfo.MetricDescription metricDescription;

	private GraphConfig graphConfig;

	protected override int MaxSamples
	{
		get
		{
			return this.maxSamples;
		}
	}

	protected override MetricAccumulateMode AccumulateMode
	{
		get
		{
			return this.accumulateMode;
		}
	}

	private void Unregister()
	{
		if (this.collectionToken.IsSet)
		{
			this.collectionRegistry.DeRegisterFrom(this, this.collectionToken);
		}
	}

	/// <summary>
	/// Overridden with an empty body, so any setup happens through Initialize.
	/// </summary>
	protected override void Awake()
	{
	}

	protected override void OnEnable()
	{
		base.OnEnable();
		// graphConfig stays null until Initialize runs, so a driver enabled before then does not
		// register with an unset token.
		if (this.graphConfig != null)
		{
			this.collectionRegistry.RegisterFor(this, this.collectionToken);
		}
	}

	protected void OnDisable()
	{
		this.Unregister();
	}

	public void Initialize(GraphConfig config)
	{
		// Deregisters under the old token before it is replaced, because Unregister can only
		// remove the token it currently holds.
		this.Unregister();
		this.graphConfig = config;
		if (config.Enabled)
		{
			this.metricDescription = new MetricInfo.MetricDescription(config.MetricSourceName, config.MetricName);
			this.metricId = this.metricsPipeline.LookupMetricId(this.metricDescription);
		}
		this.maxSamples = config.FramesToAccumulate;
		this.accumulateMode = config.MetricAccumulateMode;
		this.collectionToken = new MetricCollectionToken(this.metricId);
		config.UseMetricAlias = false;
		base.Initialize(config);
		// Unity calls OnEnable only when an object changes to enabled, so an object that is
		// already active is registered here by hand.
		if (base.gameObject.activeInHierarchy)
		{
			this.OnEnable();
		}
	}

	protected override bool ShouldDisplayValue(string format = "0.00", string text = null)
	{
		return base.ShouldDisplayValue(format, text);
	}

	public void HandleMetric(in RawMetric metric)
	{
		// Checks activeSelf, not activeInHierarchy, so samples are still added while only a parent
		// object is inactive.
		if (!base.gameObject.activeSelf)
		{
			return;
		}
		if (metric.MetricAccumulateMode != this.accumulateMode)
		{
			return;
		}
		this.AddSample(metric.Value);
	}

	protected override MetricSampleData CreateSeries()
	{
		MetricSampleData result;
		// Uses the pipeline's unit for the metric, or NullOrUnknown when the id has no
		// information.
		if (this.metricsPipeline.TryGetMetricInformation(this.metricId, out MetricInfo metricInfo))
		{
			result = metricInfo.Unit;
		}
		else
		{
			result = MetricSampleData.NullOrUnknown;
		}
		return result;
	}

	void IMetricsSubscriber<RawMetric>.HandleMetric(in RawMetric metric)
	{
		this.HandleMetric(in metric);
	}
}
