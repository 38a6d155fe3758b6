namespace BelriTro.Metrics.Pipeline
{
    /// <summary>
    /// Subscribes a subscriber to the metric its token names, and unsubscribes it.
    /// </summary>
    public interface IMetricCollectionRegistry
    {
        void RegisterFor(IMetricsSubscriber<RawMetric> subscriber, MetricCollectionToken token);

        void DeRegisterFrom(IMetricsSubscriber<RawMetric> subscriber, MetricCollectionToken token);
    }
}
