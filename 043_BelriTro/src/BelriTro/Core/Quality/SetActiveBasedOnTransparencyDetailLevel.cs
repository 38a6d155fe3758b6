/*
 * Compares the provider's transparency detail level against a serialized threshold, and a flag
 * picks which side of that threshold counts as active.
 */
using UnityEngine.Rendering.Universal;

namespace BelriTro.Core.Quality
{
	public partial class SetActiveBasedOnTransparencyDetailLevel : QualityBasedActivationController<TransparencyDetailLevel>
	{
		[UnityEngine.SerializeField]
		private TransparencyDetailLevel transparencyDetailThreshold;

		[UnityEngine.SerializeField]
		private bool activeBelowThreshold;

		protected override TransparencyDetailLevel ResolveActivation(IBelriTroQualityConfigProvider provider)
		{
			return provider.TransparencyDetail;
		}

		protected override bool ComputeActivation(TransparencyDetailLevel level)
		{
			// Levels equal to the threshold count as "at or above": with activeBelowThreshold true
			// the result is false, and with it false the result is true.
			return activeBelowThreshold ? level < transparencyDetailThreshold : level >= transparencyDetailThreshold;
		}
	}
}
