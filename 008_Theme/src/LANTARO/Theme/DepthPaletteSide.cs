using System;
using UnityEngine;

namespace LANTARO.Theme
{
	/// <summary>
	/// The depths of one side of a profile, one per <see cref="DepthPaletteLocation"/>.
	/// </summary>
	[Serializable]
	public class DepthPaletteSide
	{
		[SerializeField]
		private DepthPalette[] items = Array.Empty<DepthPalette>();

		public DepthPalette GetItem(DepthPaletteLocation location)
		{
			return items[(int)location];
		}
	}
}
