/*
 * Serializable settings for a toggle shown in a mixed state. GetButtonPalette ignores its argument
 * and returns the serialized mixedButtonPalette.
 */
using System;
using UnityEngine;

namespace LANTARO.Theme
{
	[Serializable]
	public class MixedTogglePalette
	{
		public ButtonPalette GetButtonPalette(Palette palette)
		{
			return this.mixedButtonPalette;
		}

		[SerializeField]
		private ComponentStyle baseTogglePalette;

		[SerializeField]
		private MixedTogglePalette.MixedPaletteMode mixedPaletteType;

		[SerializeField]
		private ButtonPalette mixedButtonPalette;

		private enum MixedPaletteMode
		{
			UseBaseInactive,
			UseBaseActive,
			UseCustom
		}
	}
}
