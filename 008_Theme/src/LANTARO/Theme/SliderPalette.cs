/*
 * Serializable set of slider colours, a text style palette and a ColorBlock of state tints, all
 * read-only. SliderTheme.Apply uses the track, fill and handle colours and the ColorBlock.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace LANTARO.Theme
{
	[Serializable]
	public class SliderPalette
	{
		public Color SliderColor => sliderColor;

		public Color FillColor => fillColor;

		public Color HandleColor => handleColor;

		public TextStylePalette TextPalette => textPalette;

		public Color TextColor => textColor;

		public ColorBlock ColorBlock => colorBlock;

		[SerializeField]
		private Color sliderColor;

		[SerializeField]
		private Color fillColor;

		[SerializeField]
		private Color handleColor;

		[SerializeField]
		private TextStylePalette textPalette;

		[SerializeField]
		private Color textColor;

		[SerializeField]
		private ColorBlock colorBlock;
	}
}
