/*
 * Holds one quality tier plus render feature switches and detail levels, all starting at their
 * highest setting, behind a static instance. Callers adjust the properties, then call
 * ApplyQuality, whose event carries only the tier, so listeners must read the feature values from
 * the provider. RequestOverride just forwards a request to its subscribers without touching any
 * property.
 */
using System;
using UnityEngine;
using UnityEngine.Rendering.Universal;

namespace BelriTro.Core.Quality
{
    /// <summary>
    /// The game's quality state: the current tier and what it allows. Setting values changes nothing
    /// until ApplyQuality tells the listeners. One is made at start-up.
    /// </summary>
    public class QualityProvider : IQualityProvider, IBelriTroQualityConfigProvider
    {
        public static QualityProvider Current { get; private set; }

        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        private static void Initialize()
        {
            // Runs before the first scene's objects wake, so they can read Current; until then it
            // is null.
            Current = new QualityProvider();
        }

        public QualityLevel CurrentQuality { get; set; } = QualityLevel.Default;

        public bool SupportsAlphaClipping { get; set; } = true;

        public bool ClothSimulationEnabled { get; set; } = true;

        public bool SupportsDepthSampling { get; set; } = true;

        public bool ShadowsEnabled { get; set; } = true;

        public TransparencyDetailLevel TransparencyDetail { get; set; } = TransparencyDetailLevel.High;

        public SceneDecorationDetailLevel SceneDecorationDetail { get; set; } = SceneDecorationDetailLevel.High;

        public LightRenderingMode LightingType { get; set; } = LightRenderingMode.PerPixel;

        public BackgroundAnimationDetailLevel BackgroundAnimationDetail { get; set; } = BackgroundAnimationDetailLevel.High;

        public TerrainQualityLevel TerrainQuality { get; set; } = TerrainQualityLevel.High;

        public event Action<QualityLevel> QualityChanged;

        /// <summary>
        /// Raised by RequestOverride; QualityOverrideUtility handles it.
        /// </summary>
        public event Action<OverrideRequest> OverrideRequested;

        public void ApplyQuality()
        {
            // Fires even when nothing changed since the last call; with no subscribers it does
            // nothing.
            QualityChanged?.Invoke(CurrentQuality);
        }

        public void RequestOverride(OverrideRequest request)
        {
            // CurrentQuality stays as it is here; with no handler the request is lost.
            OverrideRequested?.Invoke(request);
        }
    }
}
