/*
 * Tunes a Terrain's heightmap pixel error, detail distance, detail density and tree prefabs from
 * the provider's terrain quality level. While enabled, it listens for quality changes and looks
 * each level up in QualitySettingOverrides. A matching entry applies its values. No match restores
 * the serialized defaults and the original terrain data. Tree swaps are written to a copy of the
 * terrain data, made on first need, reused afterwards and destroyed with the component. Disabling
 * unsubscribes and restores the defaults.
 */
using UnityEngine;
using UnityEngine.Rendering.Universal;
using BelriTro.Core.Platforms;

namespace BelriTro.Core.Quality
{
    [RequireComponent(typeof(Terrain))]
    public class TerrainQualitySettings : ActivationController<TerrainQualityLevel>
    {
        public float DefaultPixelError;

        public float DefaultDetailDistance;

        public float DefaultDetailDensity;

        public Settings[] QualitySettingOverrides;

        /// <summary>
        /// Fetched on first use and cached; RequireComponent keeps a Terrain on the same object.
        /// </summary>
        private Terrain TerrainComponent =>
            cachedTerrain != null ? cachedTerrain : (cachedTerrain = GetComponent<Terrain>());
        
        private Terrain cachedTerrain;
        /// <summary>
        /// Terrain data captured in Awake, before any override is applied; RestoreDefaults and
        /// empty tree overrides reassign it.
        /// </summary>
        private TerrainData originalTerrainData;
        /// <summary>
        /// Copy made by Instantiate on the first tree swap; it is kept across level changes and
        /// destroyed in OnDestroy.
        /// </summary>
        private TerrainData overrideTerrainData;

        private void Awake()
        {
            originalTerrainData = TerrainComponent.terrainData;
        }

        private void OnEnable()
        {
            QualityProvider.Current.QualityChanged += OnQualityLevelChanged;
            SetActivation(QualityProvider.Current.TerrainQuality);
        }

        private void OnDisable()
        {
            QualityProvider.Current.QualityChanged -= OnQualityLevelChanged;
            lastActivation = null;
            // Leaves a disabled terrain at its default values and original data.
            RestoreDefaults();
        }

        private void OnDestroy()
        {
            if (overrideTerrainData != null)
            {
                // The copy came from Instantiate, so the component destroys it itself.
                Destroy(overrideTerrainData);
            }
        }

        private void OnQualityLevelChanged(QualityLevel level)
        {
            SetActivation(QualityProvider.Current.TerrainQuality);
        }

        /// <summary>
        /// Two levels may both have overrides, so each level is applied even when the activation
        /// stays the same.
        /// </summary>
        public override void SetActivation(TerrainQualityLevel level)
        {
            lastActivation = null;
            base.SetActivation(level);
        }

        /// <summary>
        /// Active when an override exists for the level; otherwise the defaults apply.
        /// </summary>
        protected override bool ComputeActivation(TerrainQualityLevel level) => GetCurrentSettings() != null;

        protected override void ApplyActivation(bool active)
        {
            if (active)
            {
                ApplySettings(GetCurrentSettings());
            }
            else
            {
                RestoreDefaults();
            }
        }

        private void ApplySettings(Settings settings)
        {
            // Copies the matched entry's values onto the terrain, then handles tree prefabs.
            TerrainComponent.heightmapPixelError = settings.PixelError;
            TerrainComponent.detailObjectDistance = settings.DetailDistance;
            TerrainComponent.detailObjectDensity = settings.DetailDensity;
            ApplyTreePrefabOverrides(settings.TreePrefabOverrides);
        }

        /// <summary>
        /// Swaps tree prefabs on a copy of the terrain data, so the shared asset stays as it is.
        /// </summary>
        private void ApplyTreePrefabOverrides(TreePrefabOverride[] overrides)
        {
            // No tree overrides, or no captured data: the original data is put back so a tree swap
            // from an earlier level does not remain.
            if (overrides == null || overrides.Length == 0 || originalTerrainData == null)
            {
                TerrainComponent.terrainData = originalTerrainData;
                return;
            }
            if (overrideTerrainData == null)
            {
                overrideTerrainData = Instantiate(originalTerrainData);
            }
            // Prototypes are read from the original data each time, so swaps are always relative
            // to the original prefabs and never stack across levels; for example, a swap of A to B
            // at one level followed by a level with no swap for A leaves A.
            TreePrototype[] prototypes = originalTerrainData.treePrototypes;
            foreach (TreePrototype prototype in prototypes)
            {
                foreach (TreePrefabOverride prefabOverride in overrides)
                {
                    // Each prototype takes the first override whose DefaultTree matches;
                    // prototypes with no match keep their prefab.
                    if (prototype.prefab == prefabOverride.DefaultTree)
                    {
                        prototype.prefab = prefabOverride.OverrideTree;
                        break;
                    }
                }
            }
            // Assigning the array back stores the changes in the copy.
            overrideTerrainData.treePrototypes = prototypes;
            TerrainComponent.terrainData = overrideTerrainData;
        }

        private void RestoreDefaults()
        {
            TerrainComponent.heightmapPixelError = DefaultPixelError;
            TerrainComponent.detailObjectDistance = DefaultDetailDistance;
            TerrainComponent.detailObjectDensity = DefaultDetailDensity;
            TerrainComponent.terrainData = originalTerrainData;
        }

        private Settings GetCurrentSettings()
        {
            // A null array counts as empty, giving no match and therefore the defaults.
            foreach (Settings settings in QualitySettingOverrides ?? new Settings[0])
            {
                // Matches against the base class's lastValue rather than a parameter; if several
                // entries share a level, the first one wins.
                if (settings.TerrainQualitySetting == lastValue)
                {
                    return settings;
                }
            }
            return null;
        }

        [System.Serializable]
        public class Settings
        {
            /// <summary>
            /// The level at which this entry's values apply.
            /// </summary>
            public TerrainQualityLevel TerrainQualitySetting;

            public float PixelError;

            public float DetailDistance;

            /// <summary>
            /// Limits inspector input to the range zero to one.
            /// </summary>
            [Range(0.0f, 1.0f)]
            public float DetailDensity;

            public TreePrefabOverride[] TreePrefabOverrides;
        }

        [System.Serializable]
        public struct TreePrefabOverride
        {
            /// <summary>
            /// Tree prefab to look for among the terrain's prototypes; OverrideTree replaces it.
            /// </summary>
            public GameObject DefaultTree;
            public GameObject OverrideTree;
        }
    }
}
