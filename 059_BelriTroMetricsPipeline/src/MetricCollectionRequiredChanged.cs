/*
 * Declares a callback signature taking a metric id and a flag saying whether that metric must be
 * collected.
 */
using Il2CppDummyDll;

namespace BelriTro.Metrics.Pipeline
{
    [Token(Token = "0x2000010")]
    public delegate void MetricCollectionRequiredChanged(MetricId metricId, bool isMetricCollectionRequired);
}
