using System.Collections.Generic;
using UnityEngine;

namespace LANTARO
{
    /// <summary>
    /// Asset mapping carousel variant names to card prefabs and holding experiment data.
    /// </summary>
    public class AdCarouselConfig : ScriptableObject
    {
        /// <summary>
        /// Cache for the single shared asset instance.
        /// </summary>
        private static AdCarouselConfig _instance;

        [Header("Prefab Variants")]
        [SerializeField]
        private List<ExperimentConfig.PrefabVariantMapping> AdCarouselItemCardPrefabVariants;

        [Header("Statsig Experiment Config")]
        [SerializeField]
        private ExperimentConfig.StatsigExperimentData statsigExperimentData;

        public static AdCarouselConfig Instance => null;

        /// <summary>
        /// Looks up the card prefab for the given variant name.
        /// </summary>
        public GameObject GetVariantPrefab(string variantName)
        {
            return null;
        }

        public ExperimentConfig.StatsigExperimentData StatsigExperimentData => null;
    }
}
