/*
 * Holds the ad carousel item card's prefab variants and experiment data as an asset, reached
 * through a lazily loaded, cached Instance; GetVariantPrefab picks a variant's prefab by its name.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LANTARO
{
    public class AdCarouselConfig : ScriptableObject
    {
        private static AdCarouselConfig _instance;

        [Header("Prefab Variants")]
        [SerializeField]
        private List<ExperimentConfig.PrefabVariantMapping> AdCarouselItemCardPrefabVariants;

        [Header("Statsig Experiment Config")]
        [SerializeField]
        private ExperimentConfig.StatsigExperimentData statsigExperimentData;

        /// <summary>
        /// The asset shipped as Resources/AdCarouselConfig, loaded when first asked for.
        /// </summary>
        public static AdCarouselConfig Instance
        {
            get
            {
                // Unity's null check also counts a destroyed asset as null, so the asset is loaded
                // again then; with no such asset in Resources, Instance stays null and every call
                // retries.
                if (_instance == null)
                {
                    _instance = Resources.Load<AdCarouselConfig>(nameof(AdCarouselConfig));
                }
                return _instance;
            }
        }

        public GameObject GetVariantPrefab(string variantName)
        {
            // The first mapping with that name wins; with no match, ?. yields null instead of
            // throwing.
            return AdCarouselItemCardPrefabVariants.Find(m => m.PrefabVariantName == variantName)?.Prefab;
        }

        public ExperimentConfig.StatsigExperimentData StatsigExperimentData => statsigExperimentData;
    }
}
