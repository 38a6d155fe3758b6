using System.Collections.Generic;

namespace BelriTro.Metrics.Pipeline
{
    /// <summary>
    /// The program's metrics pipeline: gives each metric an id, keeps what is known of it, and hands
    /// each published metric to the subscribers registered for its id.
    /// </summary>
    public class RawMetricsPipeline : IRawMetricsPipeline, IMetricCollectionRegistry
    {
        private readonly MetricIdLookup lookup = new MetricIdLookup();

        private readonly Dictionary<MetricId, MetricInfo> infos = new Dictionary<MetricId, MetricInfo>();

        private readonly Dictionary<MetricId, List<IMetricsSubscriber<RawMetric>>> subscribers = new Dictionary<MetricId, List<IMetricsSubscriber<RawMetric>>>();

        public MetricId LookupMetricId(MetricInfo.MetricDescription description)
        {
            return lookup.GetOrAdd(description);
        }

        /// <summary>
        /// Makes a metric known with its unit and gives its id.
        /// </summary>
        public MetricId AddMetric(MetricInfo info)
        {
            MetricId id = lookup.GetOrAdd(info.Description);
            infos[id] = info;
            return id;
        }

        public bool TryGetMetricInformation(MetricId metricId, out MetricInfo metricInfo)
        {
            return infos.TryGetValue(metricId, out metricInfo);
        }

        public void RegisterFor(IMetricsSubscriber<RawMetric> subscriber, MetricCollectionToken token)
        {
            if (!subscribers.TryGetValue(token.MetricId, out List<IMetricsSubscriber<RawMetric>> list))
            {
                list = new List<IMetricsSubscriber<RawMetric>>();
                subscribers.Add(token.MetricId, list);
            }
            list.Add(subscriber);
        }

        public void DeRegisterFrom(IMetricsSubscriber<RawMetric> subscriber, MetricCollectionToken token)
        {
            if (subscribers.TryGetValue(token.MetricId, out List<IMetricsSubscriber<RawMetric>> list))
            {
                list.Remove(subscriber);
            }
        }

        /// <summary>
        /// Hands the metric to each subscriber registered for its id.
        /// </summary>
        public void Publish(in RawMetric metric)
        {
            if (subscribers.TryGetValue(metric.MetricId, out List<IMetricsSubscriber<RawMetric>> list))
            {
                foreach (IMetricsSubscriber<RawMetric> subscriber in list.ToArray())
                {
                    subscriber.HandleMetric(in metric);
                }
            }
        }
    }
}
