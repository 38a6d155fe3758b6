namespace UnityEngine.Rendering.Universal
{
	/// <summary>
	/// The render features and detail levels the current quality tier allows.
	/// </summary>
	public interface IBelriTroQualityConfigProvider : IQualityProvider
	{
		bool SupportsAlphaClipping { get; }

		bool ClothSimulationEnabled { get; }

		bool SupportsDepthSampling { get; }

		bool ShadowsEnabled { get; }

		TransparencyDetailLevel TransparencyDetail { get; }

		SceneDecorationDetailLevel SceneDecorationDetail { get; }

		LightRenderingMode LightingType { get; }

		BackgroundAnimationDetailLevel BackgroundAnimationDetail { get; }

		TerrainQualityLevel TerrainQuality { get; }
	}
}
