/*
 * Active only when the lighting mode that ResolveActivation reads from the quality provider
 * matches the serialized enabledForLightingType.
 */
using UnityEngine.Rendering.Universal;

namespace BelriTro.Core.Quality
{
	public partial class SetActiveBasedOnLightingType : QualityBasedActivationController<LightRenderingMode>
	{
		[UnityEngine.SerializeField]
		private LightRenderingMode enabledForLightingType;

		protected override LightRenderingMode ResolveActivation(IBelriTroQualityConfigProvider provider)
		{
			return provider.LightingType;
		}

		protected override bool ComputeActivation(LightRenderingMode mode)
		{
			// Only an exact match counts, so every other mode yields false.
			return mode == enabledForLightingType;
		}
	}
}
