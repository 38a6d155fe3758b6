/*
 * Tests three graph drivers that fill driver.Series from different sources: the frame time, a
 * random range, and a metric published on ProfilingServices.MetricsPipeline. Each driver is
 * configured while its GameObject is inactive, through JsonUtility or Initialize, then activated
 * so it starts with those settings, and samples are read after ticking the engine host.
 */
using BelriTro.Metrics.Pipeline;
using BelriTro.Profiling;
using BelriTro.Profiling.Configs;
using BelriTro.Profiling.DynamicStatistics;
using BelriTro.Profiling.Services;
using UnityEngine;
using Xunit;

public class ProfilingTests
{
	[Fact]
	public void TheFpsDriverSamplesTheFrameTimeOncePerFrame()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var graph = new GameObject("FPS");
		graph.SetActive(false);
		var driver = graph.AddComponent<FPSMetricGraphDriver>();
		JsonUtility.FromJsonOverwrite("{\"framesToAccumulate\":2,\"accumulateModeToUse\":\"Average\",\"DisplayFormat\":\"0\"}", driver);
		graph.SetActive(true);

		// One sample exists after the first tick, and two after the third.
		EngineHost.Tick();
		Assert.Single(driver.Series.Samples);
		EngineHost.Tick();
		EngineHost.Tick();

		Assert.Equal(2, driver.Series.Samples.Count);
		Assert.Equal(MetricSampleData.Timing_Milliseconds, driver.Series.Unit);
		// The value matches a frame time of 1000/60, about 16.667 ms, compared to three decimals.
		Assert.Equal(1000.0 / 60.0, driver.Series.Value, 3);
	}

	[Fact]
	public void TheRandomDriverSamplesBetweenItsMinAndMax()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var graph = new GameObject("Random");
		graph.SetActive(false);
		var driver = graph.AddComponent<RandomMetricGraphDriver>();
		JsonUtility.FromJsonOverwrite("{\"framesToAccumulate\":20,\"accumulateModeToUse\":\"Average\",\"randomMin\":100,\"randomMax\":110}", driver);
		graph.SetActive(true);

		// Twenty ticks give twenty samples, each within randomMin 100 and randomMax 110, both ends
		// included.
		TestSupport.Tick(20);

		Assert.Equal(20, driver.Series.Samples.Count);
		Assert.All(driver.Series.Samples, sample => Assert.InRange(sample, 100.0, 110.0));
	}

	[Fact]
	public void ThePipelineDriverTakesMetricsOfItsModeOnly()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		RawMetricsPipeline pipeline = ProfilingServices.MetricsPipeline;
		MetricId ping = pipeline.AddMetric(new MetricInfo(new MetricInfo.MetricDescription("Network", "Ping"), MetricSampleData.Timing_Milliseconds));
		var graph = new GameObject("Ping");
		graph.SetActive(false);
		var driver = graph.AddComponent<ConfigurablePipelineGraphDriver>();
		driver.Initialize(new GraphConfig { Enabled = true, MetricSourceName = "Network", MetricName = "Ping", FramesToAccumulate = 4, MetricAccumulateMode = MetricAccumulateMode.Sum });
		graph.SetActive(true);

		// Two values are published for the same metric; only the one published with Sum, the mode
		// the driver was given, becomes a sample.
		pipeline.Publish(new RawMetric(ping, 16.5, MetricAccumulateMode.Sum));
		pipeline.Publish(new RawMetric(ping, 5.0, MetricAccumulateMode.Average));
		EngineHost.Tick();

		Assert.Equal(new[] { 16.5 }, driver.Series.Samples);
		Assert.Equal(MetricSampleData.Timing_Milliseconds, driver.Series.Unit);
	}
}
