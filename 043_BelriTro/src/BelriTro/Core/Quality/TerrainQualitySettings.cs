using UnityEngine;
using UnityEngine.Rendering.Universal;
using BelriTro.Core.Platforms;

namespace BelriTro.Core.Quality
{
    /// <summary>
    /// RequireComponent makes Unity add a Terrain with this component and keeps that Terrain from
    /// being removed while this component stays.
    /// </summary>
    [RequireComponent(typeof(Terrain))]
    public class TerrainQualitySettings : ActivationController<TerrainQualityLevel>
    {
        public float DefaultPixelError;

        public float DefaultDetailDistance;

        public float DefaultDetailDensity;

        /// <summary>
        /// Each entry carries its own TerrainQualitySetting, so an array can hold one entry per
        /// terrain level.
        /// </summary>
        public Settings[] QualitySettingOverrides;

        private Terrain TerrainComponent => 
            null;
        
        private Terrain cachedTerrain;
        private TerrainData originalTerrainData;
        private TerrainData overrideTerrainData;

        private void Awake() { }

        private void OnEnable() { }

        private void OnDisable() { }

        private void OnDestroy() { }

        private void OnQualityLevelChanged(QualityLevel level) { }

        public override void SetActivation(TerrainQualityLevel level) { }

        protected override bool ComputeActivation(TerrainQualityLevel level) => false;

        protected override void ApplyActivation(bool active) { }

        private void ApplySettings(Settings settings) { }

        private void ApplyTreePrefabOverrides(TreePrefabOverride[] overrides) { }

        private void RestoreDefaults() { }

        private Settings GetCurrentSettings() => 
            null;

        [System.Serializable]
        public class Settings
        {
            public TerrainQualityLevel TerrainQualitySetting;

            public float PixelError;

            public float DetailDistance;

            /// <summary>
            /// Range only limits the inspector slider to 0 to 1; values assigned from code are not
            /// clamped by it.
            /// </summary>
            [Range(0.0f, 1.0f)]
            public float DetailDensity;

            public TreePrefabOverride[] TreePrefabOverrides;
        }

        [System.Serializable]
        public struct TreePrefabOverride
        {
            public GameObject DefaultTree;
            public GameObject OverrideTree;
        }
    }
}
