using UnityEngine.Rendering.Universal;

namespace BelriTro.Core.Quality
{
	public partial class SetActiveBasedOnTransparencyDetailLevel : QualityBasedActivationController<TransparencyDetailLevel>
	{
		[UnityEngine.SerializeField]
		private TransparencyDetailLevel transparencyDetailThreshold;

		/// <summary>
		/// Reverses the comparison, so the object stays active while the level is below the
		/// threshold.
		/// </summary>
		[UnityEngine.SerializeField]
		private bool activeBelowThreshold;
	}
}
