using BelriTro.Profiling.DynamicStatistics;

namespace BelriTro.Metrics.Pipeline
{
    /// <summary>
    /// What the pipeline knows of a metric: its description and the unit of its values.
    /// </summary>
    public readonly struct MetricInfo
    {
        public readonly MetricDescription Description;
        public readonly MetricSampleData Unit;

        public MetricInfo(MetricDescription description, MetricSampleData unit)
        {
            Description = description;
            Unit = unit;
        }

        /// <summary>
        /// A metric by its category and name.
        /// </summary>
        public readonly struct MetricDescription
        {
            public readonly string Category;
            public readonly string Name;

            public MetricDescription(string category, string name)
            {
                Category = category;
                Name = name;
            }
        }
    }
}
