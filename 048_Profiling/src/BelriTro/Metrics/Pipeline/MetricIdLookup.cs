using System.Collections.Generic;

namespace BelriTro.Metrics.Pipeline
{
    /// <summary>
    /// Gives each metric description one id, numbered from 1 in the order they are first asked for.
    /// </summary>
    public class MetricIdLookup
    {
        private readonly Dictionary<MetricInfo.MetricDescription, MetricId> ids = new Dictionary<MetricInfo.MetricDescription, MetricId>();

        public MetricId GetOrAdd(MetricInfo.MetricDescription description)
        {
            if (!ids.TryGetValue(description, out MetricId id))
            {
                id = new MetricId(ids.Count + 1);
                ids.Add(description, id);
            }
            return id;
        }
    }
}
