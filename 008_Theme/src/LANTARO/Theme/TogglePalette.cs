/*
 * Serializable pair of button palettes, one for a toggle's inactive state and one for its active
 * state.
 */
using System;
using UnityEngine;

namespace LANTARO.Theme
{
	[Serializable]
	public class TogglePalette
	{
		public ButtonPalette InactiveButtonPalette => inactiveButtonPalette;

		public ButtonPalette ActiveButtonPalette => activeButtonPalette;

		[SerializeField]
		private ButtonPalette inactiveButtonPalette;

		[SerializeField]
		private ButtonPalette activeButtonPalette;
	}
}
