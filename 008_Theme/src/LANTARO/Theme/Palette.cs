using System;
using LANTARO.Theme.Animation;
using UnityEngine;

namespace LANTARO.Theme
{
	/// <summary>
	/// A UI palette asset: a colour per role, the button and slider palettes, depths, the
	/// transition of its changes and list spacing.
	/// </summary>
	public class Palette : ScriptableObject
	{
		/// <summary>
		/// One colour per <see cref="PaletteColorRole"/>, in its order.
		/// </summary>
		[SerializeField]
		private Color[] colors = Array.Empty<Color>();

		[SerializeField]
		private ButtonPalette buttonPalette = new ButtonPalette();

		/// <summary>
		/// One slider palette per <see cref="PopUpVariant"/>, in its order.
		/// </summary>
		[SerializeField]
		private SliderPalette[] sliderPalettes = Array.Empty<SliderPalette>();

		[SerializeField]
		private DepthPaletteProfile depthProfile = new DepthPaletteProfile();

		[SerializeField]
		private ThemeTransition transition = new ThemeTransition();

		[SerializeField]
		private Vector2 spacing;

		/// <summary>
		/// How deep the UI under a palette root stands while the root uses depth.
		/// </summary>
		[SerializeField]
		private float depth;

		public ButtonPalette ButtonPalette => buttonPalette;

		public Vector2 Spacing => spacing;

		public float Depth => depth;

		public Color GetColor(PaletteColorRole role)
		{
			return colors[(int)role];
		}

		public SliderPalette GetSliderPalette(PopUpVariant variant)
		{
			return sliderPalettes[(int)variant];
		}

		public DepthPaletteProfile GetDepthProfile()
		{
			return depthProfile;
		}

		public ThemeTransition GetTransition()
		{
			return transition;
		}
	}
}
