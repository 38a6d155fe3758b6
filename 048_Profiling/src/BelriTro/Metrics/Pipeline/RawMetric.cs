using BelriTro.Profiling;

namespace BelriTro.Metrics.Pipeline
{
    /// <summary>
    /// One value of a metric, with the way its values are meant to be combined.
    /// </summary>
    public readonly struct RawMetric
    {
        public readonly MetricId MetricId;
        public readonly double Value;
        public readonly MetricAccumulateMode MetricAccumulateMode;

        public RawMetric(MetricId metricId, double value, MetricAccumulateMode metricAccumulateMode)
        {
            MetricId = metricId;
            Value = value;
            MetricAccumulateMode = metricAccumulateMode;
        }
    }
}
