/*
 * Compares the provider's scene decoration detail level against a serialized threshold, and a flag
 * picks which side of that threshold counts as active.
 */
using UnityEngine.Rendering.Universal;

namespace BelriTro.Core.Quality
{
	public partial class SetActiveBasedOnSceneDecorationDetailLevel : QualityBasedActivationController<SceneDecorationDetailLevel>
	{
		[UnityEngine.SerializeField]
		private SceneDecorationDetailLevel sceneDecorationDetail;

		[UnityEngine.SerializeField]
		private bool activeBelowThreshold;

		protected override SceneDecorationDetailLevel ResolveActivation(IBelriTroQualityConfigProvider provider)
		{
			return provider.SceneDecorationDetail;
		}

		protected override bool ComputeActivation(SceneDecorationDetailLevel level)
		{
			// Enum values compare by their underlying numbers: at the threshold itself the result
			// is true when activeBelowThreshold is false and false when it is true.
			return activeBelowThreshold ? level < sceneDecorationDetail : level >= sceneDecorationDetail;
		}
	}
}
