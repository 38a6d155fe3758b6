namespace BelriTro.Metrics.Pipeline
{
    /// <summary>
    /// Names one metric of the pipeline; the pipeline numbers metrics from 1.
    /// </summary>
    public readonly struct MetricId
    {
        public readonly int Value;

        public MetricId(int value)
        {
            Value = value;
        }
    }
}
