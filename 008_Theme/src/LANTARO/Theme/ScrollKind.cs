using System;
using UnityEngine;

namespace LANTARO.Theme
{
	/// <summary>
	/// The recycling audio palettes of a list's active and inactive rows.
	/// </summary>
	[Serializable]
	public class ScrollKind
	{
		[SerializeField]
		private RecyclingAudioPaletteAsset activePalette;

		[SerializeField]
		private RecyclingAudioPaletteAsset inactivePalette;

		public RecyclingAudioPaletteAsset ActivePalette => activePalette;

		public RecyclingAudioPaletteAsset InactivePalette => inactivePalette;
	}
}
