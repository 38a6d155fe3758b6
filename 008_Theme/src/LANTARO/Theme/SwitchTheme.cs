/*
 * Extends the toggle theme. After the base Apply, it sets up the indicator's interaction state to
 * move the indicator object between the off and on position objects over the palette's transition
 * duration.
 */
using BelriTro.Tweening;
using UnityEngine;

namespace LANTARO.Theme
{
	public class SwitchTheme : ToggleTheme
	{
		public override void Apply()
		{
			base.Apply();
			this.indicatorState.From(this.indicatorOffPosition).To(this.indicatorOnPosition).Target(this.indicator).Duration(base.CurrentPalette.GetTransition().Duration);
		}

		private const float IndicatorDuration = 0.33f;

		[SerializeField]
		[Header("Components")]
		private GameObject indicator;

		[SerializeField]
		private GameObject indicatorOffPosition;

		[SerializeField]
		private GameObject indicatorOnPosition;

		private InteractionState indicatorState;
	}
}
