namespace BelriTro.Metrics.Pipeline
{
    /// <summary>
    /// The pipeline's ids and what it knows of each metric.
    /// </summary>
    public interface IRawMetricsPipeline
    {
        MetricId LookupMetricId(MetricInfo.MetricDescription description);

        bool TryGetMetricInformation(MetricId metricId, out MetricInfo metricInfo);
    }
}
