namespace BelriTro.Metrics.Pipeline
{
    /// <summary>
    /// Names the metric a subscriber registers for; the default token names none.
    /// </summary>
    public readonly struct MetricCollectionToken
    {
        public readonly MetricId MetricId;
        public readonly bool IsSet;

        public MetricCollectionToken(MetricId metricId)
        {
            MetricId = metricId;
            IsSet = true;
        }
    }
}
