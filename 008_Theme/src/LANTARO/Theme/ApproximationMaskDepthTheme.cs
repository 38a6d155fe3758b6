/*
 * Insets a RectTransform horizontally using the current palette's depth profile, and keeps that
 * inset up to date when depths change. Apply runs the inset once and subscribes to the profile's
 * DepthChanged event, whose handler reruns the same inset.
 */
using UnityEngine;

namespace LANTARO.Theme
{
	public class ApproximationMaskDepthTheme : PaletteThemeReference
	{
		private void ApplyDepth()
		{
			DepthPaletteProfile depthPaletteProfile = this.CurrentPalette.GetDepthProfile();
			// The original offsets are captured only on the first call, so each reapply starts
			// from the authored layout instead of stacking insets. For example, originals of (0,0)
			// with start and end depths of 10 give offsetMin (10,0) and offsetMax (-10,0) on every
			// call.
			if (this.originalOffsetMin == null)
			{
				this.originalOffsetMin = new Vector3?(this.content.offsetMin);
			}
			if (this.originalOffsetMax == null)
			{
				this.originalOffsetMax = new Vector3?(this.content.offsetMax);
			}
			this.content.offsetMin = this.originalOffsetMin.Value + new Vector3(depthPaletteProfile.MinSide.GetItem(global::DepthPaletteLocation.Start).Depth, 0f);
			this.content.offsetMax = this.originalOffsetMax.Value - new Vector3(depthPaletteProfile.MaxSide.GetItem(global::DepthPaletteLocation.End).Depth, 0f);
		}

		public override void Apply()
		{
			this.ApplyDepth();
			// The handler is added once per profile; it passes over the depth argument and reapplies
			// in full.
			this.CurrentPalette.GetDepthProfile().DepthChanged -= this.OnDepthChanged;
			this.CurrentPalette.GetDepthProfile().DepthChanged += this.OnDepthChanged;
		}

		private void OnDepthChanged(int depthPaletteItem)
		{
			this.ApplyDepth();
		}

		public ApproximationMaskDepthTheme()
		{
		}

		[SerializeField]
		private RectTransform content;

		private Vector3? originalOffsetMin;

		private Vector3? originalOffsetMax;
	}
}
