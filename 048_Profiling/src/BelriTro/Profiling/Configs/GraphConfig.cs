/*
 * Plain settings record for one graph: which metric and source, frame accumulation, buffer size
 * and flags.
 */
using System;

namespace BelriTro.Profiling.Configs
{
    /// <summary>
    /// Serializers that honor this attribute can persist the public fields.
    /// </summary>
    [Serializable]
    public class GraphConfig
    {
        public string FriendlyDescription;
        public string MetricSourceName;
        public string MetricName;
        public int FramesToAccumulate;
        public int BufferSize;
        public MetricAccumulateMode MetricAccumulateMode;
        public bool Enabled;
        public bool UseMetricAlias;
    }
}
