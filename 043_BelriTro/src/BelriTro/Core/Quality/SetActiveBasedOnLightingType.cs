using UnityEngine.Rendering.Universal;

namespace BelriTro.Core.Quality
{
	public partial class SetActiveBasedOnLightingType : QualityBasedActivationController<LightRenderingMode>
	{
		/// <summary>
		/// The object stays active only while lighting uses this rendering mode.
		/// </summary>
		[UnityEngine.SerializeField]
		private LightRenderingMode enabledForLightingType;
	}
}
