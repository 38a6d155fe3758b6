namespace BelriTro.Metrics.Pipeline
{
    /// <summary>
    /// Receives the metrics it is registered for.
    /// </summary>
    public interface IMetricsSubscriber<T>
    {
        void HandleMetric(in T metric);
    }
}
